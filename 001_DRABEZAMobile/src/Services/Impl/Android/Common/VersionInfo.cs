/*
 * Reports the app's version name and version code from the package manager once a Context has been
 * supplied through addInitializationObject. Both values query PackageInfo afresh on each read.
 * Before a Context arrives, PackageInfo is null, so these values must not be read until
 * initialization is done.
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using Android.App;
using AndroidX.AppCompat.App;
using Font = Xamarin.Forms.Font;
using System.Threading.Tasks;
using DRABEZA.Mobile.Services;
using Android.Content.PM;
using Xamarin.Essentials;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.Common;

namespace DRABEZA.Mobile.Services.Impl.Android.Common {
	public class VersionInfo : IVersionInfo, IContextInitializer {

		PackageInfo PackageInfo => Ctx?.PackageManager?.GetPackageInfo(Ctx.PackageName, 0);

		public string VersionNumber => PackageInfo.VersionName;

		public string BuildNumber => PackageInfo.VersionCode.ToString();

		Context Ctx { get; set; } = null;
		bool inited = false;

		public void addInitializationObject(object initializationObject) {
			Ctx = initializationObject as Context;
			inited = true;
		}

		public void WaitForInitialization(Action doWhenInitialized) {
			ContextInitializerShim.WaitForInitialization(this, doWhenInitialized);
		}
		public async Task WaitForInitializationAsync() {
			// Yielding first hands the caller a pending task before the polling loop starts.
			await Task.Yield();
			while (!inited) {
				// Polls at the shared refresh interval until addInitializationObject has run.
				int wait = (await Constants.Async.GetTimerRefreshIntervalMillisecondsAsync().ConfigureAwait(false));
				await Task.Delay(wait).ConfigureAwait(false);
			}
		}
	}
}
