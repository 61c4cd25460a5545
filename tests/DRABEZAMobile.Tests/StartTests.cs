/*
 * Checks the app's start and stop through TestApp and ShadowApplication: the services the modules
 * register, the Forms app and its first screen, the closing of services on stop, crash logging,
 * the analytics start, and logging to console and logcat. The last test checks TestApp.Show with a
 * single page. Probe is registered as IProbe through Inject.Services, so the tests can watch
 * OnClose and stop dispose it. Its Dispose counts every call and rethrows a pending exception only
 * once.
 */
using System;
using System.IO;
using System.Linq;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.BrowserView;
using DRABEZA.Mobile.Services.Common;
using DRABEZA.Mobile.Services.FlurryLogger;
using DRABEZA.Mobile.Services.Impl.Android.NativeBridge;
using DRABEZA.Mobile.Services.LogFormatter;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.UI.Impl.Android.BrowserView;
using DRABEZA.Mobile.UI.Test;
using Shadows;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace DRABEZAMobile.Tests
{
	public class StartTests
	{
		public interface IProbe { }

		/// <summary>A closable service: counts OnClose's Dispose calls, throws once when told to.</summary>
		public class Probe : IProbe, IDisposable
		{
			/// <summary>
			/// Counts every Dispose call, including a call that throws.
			/// </summary>
			public int Closed;
			public Exception Throw;

			public void Dispose()
			{
				Closed++;
				// Throw is cleared before the throw, so only the first Dispose after it is set
				// fails.
				var e = Throw;
				Throw = null;
				if (e != null)
					throw e;
			}
		}

		public class ProbePage : ContentPage
		{
			public ProbePage() => Content = new StackLayout { Children = { new Label { Text = "hello" } } };
		}

		static Probe AssignProbe()
		{
			// Service<IProbe> then returns the assigned instance; the cast back to Probe lets the
			// test read Closed and set Throw.
			Inject.Services.Assign<Probe>();
			return (Probe)Inject.Services.Service<IProbe>();
		}

		[Fact]
		public void StartShowsTheAppAndStopClosesTheServices()
		{
			var main = TestApp.Start();

			Assert.NotNull(Inject.Services.Service<ILog>());
			Assert.NotNull(Inject.Services.Get<IFlurryLog>());
			// The context grabber returns the very MainActivity that Start returned.
			Assert.Same(main, Inject.Services.Service<IContextGrabber>().GetContext<mobile.Android.MainActivity>());
			Assert.NotNull(Inject.Services.Service<INativeBridgeFactory>().NativeBridge);
			Assert.IsType<mobile.Android.MainActivity>(((AndroidBrowserAvailibilityCheck)Inject.Services.Get<IBrowserAvailibilityCheckFactory>().AvailibilityCheck).Context);
			Assert.Equal(Device.Android, Device.RuntimePlatform);
			Assert.Equal("TelbeRio", Assert.IsType<mobile.Standard.App>(Xamarin.Forms.Application.Current).MainPage.Title);
			// The first screen dump shows the app's main page under its title.
			Assert.Contains("[screen] ContentPage \"TelbeRio\"", ShadowScreen.Latest);

			var probe = AssignProbe();
			// Stop leaves no foreground activity and disposes the assigned probe exactly once; a
			// following Start creates a new MainActivity.
			ShadowApplication.Stop();
			Assert.Null(ShadowApplication.Foreground);
			Assert.Equal(1, probe.Closed);
			Assert.NotSame(main, TestApp.Start());
		}

		[Fact]
		public void CrashFromMainLooperWorkIsLoggedToAFileThenEndsTheApp()
		{
			var folder = TestApp.Start().GetExternalFilesDir(null).AbsolutePath;
			var exits = TestApp.ExitStatuses.Count;
			// Files present beforehand are excluded, so only logs from this crash are counted.
			var before = Directory.GetFiles(folder);

			// The exception is thrown by work posted to the main looper, which runs when Idle
			// drains the queue.
			ShadowLooper.Post(() => throw new InvalidOperationException("crash probe"));
			TestApp.Idle();

			// Each MainActivity started so far wrapped the handler, so each writes a log.
			var logs = Directory.GetFiles(folder, "edu.drabeza.mobile.crash.*.log").Except(before).ToList();
			Assert.NotEmpty(logs);
			// Each log begins with the Java throwable line and contains at least one tab-indented
			// "at" frame.
			Assert.All(logs, log => Assert.Matches("^java.lang.Throwable: crash probe\n(.|\n)*\tat ", File.ReadAllText(log)));
			// However many logs were written, exactly one exit, with status 1, is recorded for the
			// crash.
			Assert.Equal(new[] { 1 }, TestApp.ExitStatuses.Skip(exits));
		}

		[Fact]
		public void AnalyticsInitAtStartEndsTheAppOnFailureElseGetsTheApplication()
		{
			TestApp.Start();
			var exits = TestApp.ExitStatuses.Count;
			// The key is cleared for one start only and restored in finally, because the process
			// environment is shared with later tests.
			var key = Environment.GetEnvironmentVariable("DRABEZA_FLURRY_API_KEY");
			Environment.SetEnvironmentVariable("DRABEZA_FLURRY_API_KEY", null);
			try
			{
				ShadowApplication.Start(typeof(mobile.Android.Application).Assembly);
			}
			finally
			{
				Environment.SetEnvironmentVariable("DRABEZA_FLURRY_API_KEY", key);
			}
			// Starting without the key ends the app once, with status 1.
			Assert.Equal(new[] { 1 }, TestApp.ExitStatuses.Skip(exits));

			var application = ShadowApplication.Start(typeof(mobile.Android.Application).Assembly);
			// With the key restored, analytics receives the Application object that Start
			// returned.
			Assert.Same(application, ShadowFlurry.Context);
		}

		[Fact]
		public void LogsWriteToConsoleAndLogcat()
		{
			TestApp.Start();
			var essential = Inject.Services.Service<ILog>();
			var bridge = Inject.Services.Service<INativeBridgeFactory>().NativeBridge.LogGenerator.makeAppropriateLog();
			ShadowLog.Clear();
			var console = TestApp.Printed(() =>
			{
				essential.log("one {0}", 1);
				// Each inner exception of the aggregate appears on exactly one logcat line.
				bridge.log(new AggregateException(new Exception("inner a"), new Exception("inner b")));
				bridge.Log(new Uri("http://example.test/x"));
				// OnClose disposes the probe, which throws once; the test then expects that
				// message on at least two logcat lines.
				AssignProbe().Throw = new InvalidOperationException("logged probe");
				Inject.Services.OnClose();
			});

			Assert.Contains("DRABEZA Mobile Log: one 1", console);
			var lines = ShadowLog.Lines;
			Assert.Contains("D/DRABEZA Mobile: one 1", lines);
			Assert.Single(lines, l => l.Contains("inner a"));
			Assert.Single(lines, l => l.Contains("inner b"));
			// A Uri is logged in the form the registered ILogFormatter gives it.
			Assert.Contains("D/DRABEZA Mobile: " + Inject.Services.Service<ILogFormatter>().Format(new Uri("http://example.test/x")), lines);
			Assert.True(lines.Count(l => l.Contains("logged probe")) >= 2);
		}

		[Fact]
		public void TestActivityShowsThePageWithRenderers()
		{
			var activity = TestApp.Show<ProbePage>();

			Assert.Same(activity, ShadowApplication.Foreground);
			var page = Assert.IsType<ProbePage>(Assert.IsType<App<ProbePage>>(Xamarin.Forms.Application.Current).MainPage);
			var label = (Label)((StackLayout)page.Content).Children[0];
			// The label's native view takes the shown activity as its context.
			Assert.Same(activity, label.GetRenderer().View.Context);
			Assert.NotNull(((AndroidNativeBridgeFactory)Inject.Services.Get<INativeBridgeFactory>()).CreateNativeBridge());
			Assert.Contains("[screen]     Label \"hello\"", ShadowScreen.Latest);
		}
	}
}
