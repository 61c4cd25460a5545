/*
 * Opens the course app through its custom URI scheme, starting a view intent from the Android
 * context that IContextGrabber supplies. When no installed app handles the scheme, StartActivity
 * raises ActivityNotFoundException. The launcher then logs the exception through the native bridge
 * and shows an alert offering the store listing, which only a non-cancelled "Yes" opens.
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
using DRABEZA.Mobile.Services;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.NativeBridge.Base;
using DRABEZA.Mobile.Services.Common;

namespace DRABEZA.Mobile.Services.Impl.Android.Common {
	public class AndroidCanvasLauncher : ICanvasLauncher {
		public AndroidCanvasLauncher() { }

		public void LaunchCanvas() {
			try{
				Intent intentToOpenCanvas = new Intent(Intent.ActionView);
				var uri = global::Android.Net.Uri.Parse($"canvas-courses://drabeza.instructure.com");
				intentToOpenCanvas.SetData(uri);
				ServicesLink.Services.Service<IContextGrabber>().GetContext<Context>().StartActivity(intentToOpenCanvas);
			}
			catch (ActivityNotFoundException e){
				ServicesLink.Services.Service<INativeBridgeFactory>().NativeBridge.LogGenerator.makeAppropriateLog().Log(e);
				Inject.Inject.Services.Service<INativeBridgeFactory>().NativeBridge.Alerter.AlertMessage("Install Canvas", "Do you want to install canvas? You will be redirected to Google Play.\nYou will need to open Canvas Student" +
				" by itself at least once before it will work here.", new string[] { "Yes", "No" },
				(btnTitle, cancelled) => {
					// A cancel arrives with cancelled true and a null title, so the flag is tested
					// first and Equals is never called on null.
					if(!cancelled && btnTitle.Equals("Yes")) {
						Intent intentToOpenCanvas = new Intent(Intent.ActionView);
						// The market scheme asks Android to open this package's page in the store
						// app.
						var uri = global::Android.Net.Uri.Parse($"market://details?id=com.instructure.candroid");
						intentToOpenCanvas.SetData(uri);
						ServicesLink.Services.Service<IContextGrabber>().GetContext<Context>().StartActivity(intentToOpenCanvas);
					}
				});
			}	
		}
	}
}
