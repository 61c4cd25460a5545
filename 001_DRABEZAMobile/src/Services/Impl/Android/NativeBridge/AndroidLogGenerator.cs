/*
 * Creates the Android log for the native bridge. Each call builds a fresh AndroidLog, and each new
 * instance adds its own handler to the injector's ExceptionLogged event.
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
using System.Dynamic ;


namespace DRABEZA.Mobile.Services.Impl.Android.NativeBridge {
	public class AndroidLogGenerator : ILogGenerator {
		public AndroidLogGenerator() { 
		}

		public ILog makeAppropriateLog() {
			return new AndroidLog();
		}
	}
}
