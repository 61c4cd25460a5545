// Stand-in for the members of android.app.Activity the app calls or overrides (lifecycle callbacks are plain here).
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public partial class Activity
	{
		Android.Views.Window window;

		public Intent Intent { get; internal set; }

		public Android.Views.Window Window => window ?? (window = new Android.Views.PhoneWindow());

		public Application Application => Android.App.Application.current;

		/// <summary>Runs the action now on the main thread, else queues it on the main looper.</summary>
		public void RunOnUiThread(Action action)
		{
			if (Looper.MyLooper() != null)
				action();
			else
				Shadows.ShadowLooper.Post(action);
		}

		/// <summary>Answered later on the main looper by the user's answer (Shadows.ShadowPermissions) through OnRequestPermissionsResult.</summary>
		public void RequestPermissions(string[] permissions, int requestCode) => Shadows.ShadowPermissions.Request(this, permissions, requestCode);

		/// <summary>Ends the activity: stopped when it is in the foreground; one finished in OnCreate never starts.</summary>
		public void Finish()
		{
			Finishing = true;
			Shadows.ShadowApplication.Finished(this);
		}

		internal bool Finishing;

		internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

		internal void PerformStart() => OnStart();

		internal void PerformResume() => OnResume();

		internal void PerformStop() => OnStop();

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart()
		{
		}

		protected virtual void OnResume()
		{
		}

		protected virtual void OnStop()
		{
		}

		protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
		}

		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
		{
		}
	}

	public enum Result
	{
	}
}
