using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DRABEZA.Mobile.UI.Impl.Android.Test;
using Shadows;
using Xamarin.Forms;
using Xunit;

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

		/// <summary>Runs the main looper until the condition holds (the app works from background tasks too); fails after 10 s.</summary>
		public static void Until(Func<bool> condition)
		{
			var clock = Stopwatch.StartNew();
			while (!condition())
			{
				Assert.True(clock.ElapsedMilliseconds < 10000, "timed out");
				Idle();
			}
		}

		/// <summary>What the action printed to the console; with <paramref name="expected"/>, waits up to 5 s until that is among it
		/// (the app prints from background tasks too).</summary>
		public static string Printed(Action action, string expected = null)
		{
			var console = new StringWriter();
			var stdout = Console.Out;
			var synchronized = TextWriter.Synchronized(console);
			// The synchronized writer locks itself while writing; reading under that lock keeps ToString off a half-done write.
			Func<string> printed = () => { lock (synchronized) return console.ToString(); };
			Console.SetOut(synchronized);
			try
			{
				action();
				if (expected != null)
					Assert.True(SpinWait.SpinUntil(() => printed().Contains(expected), 5000));
				return printed();
			}
			finally
			{
				Console.SetOut(stdout);
			}
		}

		/// <summary>The UI thread's context on a device: what awaits post to it runs on the main looper.</summary>
		public sealed class LooperContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => ShadowLooper.Post(() => d(state));
		}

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
