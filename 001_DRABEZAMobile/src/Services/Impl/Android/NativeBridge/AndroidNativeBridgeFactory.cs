/*
 * Builds the Android native bridge once an Activity has been supplied through
 * addInitializationObject. Other objects are ignored and leave the factory uninitialized, and
 * WaitForInitializationAsync polls until an Activity arrives.
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using Android.App;
using AndroidX.AppCompat.App;
using Font = Xamarin.Forms.Font;
using System.Threading.Tasks;
using DRABEZA.Mobile.Services;
using DRABEZA.Mobile.Inject.Api;

namespace DRABEZA.Mobile.Services.Impl.Android.NativeBridge {
	[Preserve(AllMembers = true)]
	public class AndroidNativeBridgeFactory : INativeBridgeFactory, IContextInitializer {
		private Activity activity;
		private bool inited = false;
		public void addInitializationObject(object initializationObject) {
			if (initializationObject is Activity) {
				activity = initializationObject as Activity;
				inited = true;
			}
		}

		public INativeBridge CreateNativeBridge() {
			if (activity == null) {
				return null;
			}
			return (new AndroidNativeBridge(activity));
		}

		public async Task WaitForInitializationAsync() {
			await Task.Yield();
			while (!inited) {
				int wait = (await Constants.Async.GetTimerRefreshIntervalMillisecondsAsync().ConfigureAwait(false));
				await Task.Delay(wait).ConfigureAwait(false);
			}
		}

		public void WaitForInitialization(Action doWhenInitialized) {
			ContextInitializerShim.WaitForInitialization(this, doWhenInitialized);
		}

		private INativeBridge bridge;

		public INativeBridge NativeBridge {
			get {
				// The first non-null bridge is kept and reused, so a later Activity does not
				// replace it. While no Activity is set, the null result is not cached and each
				// read tries again.
				return bridge = bridge ?? CreateNativeBridge();
			}
		}
	}
}
