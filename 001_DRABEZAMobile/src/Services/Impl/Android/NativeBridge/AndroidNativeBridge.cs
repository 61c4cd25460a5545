/*
 * Groups the Android implementations of the native bridge services around one owner Activity. Each
 * property read constructs a new generator, sync runner or alerter bound to that Activity, so
 * callers do not share these instances. Common is looked up from the injector on every read.
 */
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
using DRABEZA.Mobile.Services;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.NativeBridge.Base;

namespace DRABEZA.Mobile.Services.Impl.Android.NativeBridge {
	public class AndroidNativeBridge : INativeBridge {

		private Activity owner;

		public AndroidNativeBridge(Activity owner) {
			this.owner = owner;
		}

		public ILogGenerator LogGenerator { get { return (new AndroidLogGenerator()); } }

		public ISyncRunner SyncRunner { get { return (new AndroidSyncRunner(owner)); } }

		public IAlerter Alerter { get { return (new AndroidAlerter(owner)); } }

		public DRABEZA.Mobile.Services.Common.ICommon Common { get { return Inject.Inject.Services.Service<Services.Common.ICommon>(); } }
	}
}
