/*
 * Opens the phone app with a number filled in, using the Context that arrives through
 * addInitializationObject. Objects that are not a Context are ignored, and because of the
 * null-conditional call, Dial does nothing while no Context is set. WaitForInitializationAsync
 * polls for the Context itself rather than for a separate flag.
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using System.Threading.Tasks;
using Android;
using Java.Util;
using Android.OS;
using Android.App;
using DRABEZA.Mobile.Services.Location;
using Xamarin.Forms;
using DRABEZA.Mobile.Services.LocalFiles;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject.Api;
using Java.IO;
using DRABEZA.Mobile.Services.Dial;

namespace DRABEZA.Mobile.Services.Impl.Android.Dial {
	public class Dialer : IDialer, IContextInitializer {
		public Dialer() { }

		Context Context { get; set; }
		public void addInitializationObject(object initializationObject) {
			if(initializationObject is Context) {
				Context = initializationObject as Context;
			}
		}

		public void Dial(string phoneNumber) {
			Intent intent=new Intent();
			// A VIEW action with a tel URI shows the dialer with the number entered instead of
			// placing the call.
			intent.SetAction("android.intent.action.VIEW");
			// The number is encoded as the URI's scheme-specific part, so characters such as '#'
			// stay in it.
			intent.SetData(global::Android.Net.Uri.FromParts("tel", phoneNumber, null));
			Context?.StartActivity(intent);
		}

		public async Task WaitForInitializationAsync() {
			await Task.Yield();
			while(Context == null) {
				int wait = (await Constants.Async.GetTimerRefreshIntervalMillisecondsAsync().ConfigureAwait(false));
				await Task.Delay(wait).ConfigureAwait(false);
			}
		}

		public void WaitForInitialization(Action doWhenInitialized) {
			ContextInitializerShim.WaitForInitialization(this, doWhenInitialized);
		}
	}
}
