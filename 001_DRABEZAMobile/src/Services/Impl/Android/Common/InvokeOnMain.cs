/*
 * Schedules an action on the UI thread through the Xamarin.Forms Device dispatcher. Do returns
 * without waiting for the action to run, so any result must come back through the action itself.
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
using DRABEZA.Mobile.Services;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.Common;

namespace DRABEZA.Mobile.Services.Impl.Android.Common {
	public class InvokeOnMain : IInvokeOnMain {
		public void Do(Action doThisOnMainThread) {
			Xamarin.Forms.Device.BeginInvokeOnMainThread(doThisOnMainThread);
		}
	}
}
