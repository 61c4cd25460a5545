/*
 * Tells whether the calling thread is the Android main thread by comparing its Looper with the
 * main Looper. A thread without a Looper gets null from MyLooper and so reports false.
 */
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
	public class MainThreadTester : IMainThreadTester {
		public MainThreadTester() { }
		public bool IsMainThread => (global::Android.OS.Looper.MyLooper() == global::Android.OS.Looper.MainLooper);
	}
}
