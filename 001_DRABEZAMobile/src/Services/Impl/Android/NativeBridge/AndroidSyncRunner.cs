/*
 * Runs work on the UI thread of the owner Activity, choosing between inline execution and posting
 * by what thread the caller is on.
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
using System.Threading;
using DRABEZA.Mobile.Services;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.NativeBridge.Base;


namespace DRABEZA.Mobile.Services.Impl.Android.NativeBridge {
	public class AndroidSyncRunner : BaseSyncRunner {
		public Activity owner;
		public AndroidSyncRunner(Activity owner) {
			this.owner = owner;
		}

		/// <summary>
		/// A thread with no Looper gets null from MyLooper, hence the null check before reading its
		/// Thread.
		/// </summary>
		public override bool IsMainThread => (global::Android.OS.Looper.MyLooper() != null) && (global::Android.OS.Looper.MyLooper().Thread == global::Android.OS.Looper.MainLooper.Thread);

		public override void Run(Action task) {
			if (IsMainThread) {
				// On the UI thread the task runs inline and Run returns after it finishes; from
				// other threads it is posted with RunOnUiThread, and Run returns without waiting.
				task();
			}
			else {
				owner.RunOnUiThread(task);
			}
		}
	}
}
