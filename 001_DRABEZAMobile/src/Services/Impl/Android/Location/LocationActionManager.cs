/*
 * Runs a location-dependent action, first asking for location permission when the view's Activity
 * lacks it. In three cases the action is called at once with false: below Android M, when no
 * Activity is found, or when both permissions are already granted. When either permission is
 * missing, the action is handed to the Activity's ILocationQueue if it has one, and both
 * permissions are requested with request code 0. In that case the action is not called here.
 */
using System;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using Android;
using Java.Util;
using Android.OS;
using Android.App;
using DRABEZA.Mobile.Services.Location;
using Xamarin.Forms;
using View = Xamarin.Forms.View;

namespace DRABEZA.Mobile.Services.Impl.Android.Location {
	public class LocationActionManager : ILocationActionManager {
		public LocationActionManager() { }

		public void PerformLocationAction(View contextHolder, Action<bool> locationAction) {
			if (Build.VERSION.SdkInt < global::Android.OS.BuildVersionCodes.M) {
				locationAction(false);
				return;
			}

			// A native view wrapped for Forms gets its Activity from the native view; any other
			// Forms view gets it through its renderer in the second block, which runs only for
			// views that are not wrappers.
			var wrapper = contextHolder as NativeViewWrapper;
			if (wrapper != null) {
				var activity = wrapper.NativeView.Context as Activity;
				if (activity != null) {
					if (activity.CheckSelfPermission(Manifest.Permission.AccessFineLocation) != Permission.Granted
						|| activity.CheckSelfPermission(Manifest.Permission.AccessCoarseLocation) != Permission.Granted) {
							ILocationQueue queue = activity as ILocationQueue;
						if (queue != null) {
							queue.PostLocationAction(locationAction);
						}
						activity.RequestPermissions(new string[] { Manifest.Permission.AccessCoarseLocation, Manifest.Permission.AccessFineLocation }, 0);
						return;
					}
				}
			}
			
				
				if (contextHolder is NativeViewWrapper == false){
				var activity = contextHolder.GetRenderer().View.Context as Activity;
				if (activity != null) {
					if (activity.CheckSelfPermission(Manifest.Permission.AccessFineLocation) != Permission.Granted
						|| activity.CheckSelfPermission(Manifest.Permission.AccessCoarseLocation) != Permission.Granted) {
							ILocationQueue queue = activity as ILocationQueue;
						if (queue != null) {
							queue.PostLocationAction(locationAction);
						}
						activity.RequestPermissions(new string[] { Manifest.Permission.AccessCoarseLocation, Manifest.Permission.AccessFineLocation }, 0);
						return;
					}
				}
				}
			locationAction(false);
		}
	}
}
