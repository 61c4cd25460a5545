using System;
using System.Collections.Generic;
using System.IO;
using DRABEZA.Mobile.UI.Impl.Android.Test;
using Shadows;
using Xamarin.Forms;

namespace DRABEZAMobile.Tests
{
	/// <summary>
	/// The app in this test process, started as the host starts it (ShadowApplication), once per process.
	/// JavaSystem.Exit is recorded instead of ending the process.
	/// </summary>
	public static class TestApp
	{
		static readonly List<int> exits = new List<int>();
		static bool booted;

		/// <summary>The statuses JavaSystem.Exit was called with, oldest first.</summary>
		public static IReadOnlyList<int> ExitStatuses
		{
			get { lock (exits) return exits.ToArray(); }
		}

		/// <summary>Makes the calling thread the main thread, creates the app's Application once and its launcher activity
		/// when none is in the foreground; returns that MainActivity.</summary>
		public static mobile.Android.MainActivity Start()
		{
			Boot();
			if (!(ShadowApplication.Foreground is mobile.Android.MainActivity))
				ShadowApplication.LaunchMain();
			return (mobile.Android.MainActivity)ShadowApplication.Foreground;
		}

		/// <summary>Starts a GenericTestActivity showing a new TPage (as App&lt;TPage&gt;'s MainPage).</summary>
		public static GenericTestActivity<TPage> Show<TPage>() where TPage : ContentPage, new()
		{
			Boot();
			return (GenericTestActivity<TPage>)ShadowApplication.StartActivity(typeof(GenericTestActivity<TPage>));
		}

		/// <summary>Runs the main looper's queued work on the calling thread until it stays empty.</summary>
		public static void Idle() => ShadowLooper.Idle();

		static void Boot()
		{
			ShadowLooper.PrepareMainLooper();
			if (booted)
				return;
			booted = true;
			ShadowSystem.Exit = status => { lock (exits) exits.Add(status); };
			Default("DRABEZA_FLURRY_API_KEY", "test-key");
			Default("ANDROID_DATA", Path.Combine(Path.GetTempPath(), "drabeza-tests-" + Guid.NewGuid().ToString("N")));
			ShadowApplication.Start(typeof(mobile.Android.Application).Assembly);
		}

		static void Default(string name, string value)
		{
			if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(name)))
				Environment.SetEnvironmentVariable(name, value);
		}
	}
}
