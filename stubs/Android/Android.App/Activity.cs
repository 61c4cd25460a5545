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

		public void RequestPermissions(string[] permissions, int requestCode) => throw new NotImplementedException();

		public void Finish() => throw new NotImplementedException();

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
