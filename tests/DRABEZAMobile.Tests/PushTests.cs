/*
 * Drives the app's push handling end to end. Pushes come in through ShadowFirebase or
 * ShadowAirship, and the tests check the notification the app posts, what it prints, its logcat
 * lines and the JSON entries in notifications.log. Every test begins with TestApp.Start. The
 * static Shadow state (posted notifications, log lines, Airship) lasts between tests, so each test
 * resets or clears it before the step that reads it. Tapping a notification must start a new
 * MainActivity carrying the open extra and call the registered INotificationResponseHook exactly
 * once, on the main looper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Android.OS;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.Impl.Shared.Notifications;
using DRABEZA.Mobile.Services.LocalFiles;
using DRABEZA.Mobile.Services.Notifications;
using mobile.Android;
using Shadows;
using UrbanAirship;
using Xunit;

namespace DRABEZAMobile.Tests
{
	public class PushTests
	{
		/// <summary>
		/// The boolean extra on the notification's content intent; after a tap, the reopened
		/// MainActivity's intent must carry it as true.
		/// </summary>
		const string OpenExtra = "edu.drabeza.mobile.NOTIFICATION_OPEN";

		/// <summary>Records where and when the app called the hook, then runs the app's own hook.</summary>
		public class HookProbe : INotificationResponseHook
		{
			/// <summary>
			/// Static, so the instance the injector creates and the test read the same list. Each
			/// entry records whether the call ran on the main looper and which Forms application
			/// was current then. Tests clear it before use.
			/// </summary>
			public static readonly List<(bool OnMain, Xamarin.Forms.Application Forms)> Calls = new List<(bool, Xamarin.Forms.Application)>();

			public void DidRespondToNotification()
			{
				// The call is recorded before delegating, so it is counted even if the app's hook
				// then throws.
				Calls.Add((Looper.MyLooper() == Looper.MainLooper, Xamarin.Forms.Application.Current));
				new NotificationResponseHook().DidRespondToNotification();
			}
		}

		/// <summary>
		/// Polls for up to 5000 ms and fails the test if the condition never holds; used for
		/// results that arrive later than the triggering call.
		/// </summary>
		static void WaitFor(Func<bool> condition) => Assert.True(SpinWait.SpinUntil(condition, 5000));

		/// <summary>
		/// Rereads the whole file on each call, so a WaitFor on it sees entries appended after the
		/// push.
		/// </summary>
		static string NotificationsLog() => File.ReadAllText(Inject.Services.Service<ILocalFilesInfo>().GetLocalFilePath("notifications.log"));

		/// <summary>Airship lands; a new MainActivity makes it take off again.</summary>
		static UAirship TakeOffAgain()
		{
			// Reset first, so Airship has to take off again through the start of the new
			// MainActivity.
			ShadowAirship.Reset();
			ShadowApplication.LaunchMain();
			// The wait ends only once the push manager reports push enabled, so callers always get
			// an Airship that has fully taken off.
			WaitFor(() => UAirship.Shared()?.PushManager.PushEnabled == true);
			return UAirship.Shared();
		}

		[Fact]
		public void NotificationMessageIsPostedAndLogged()
		{
			TestApp.Start();
			ShadowNotificationManager.Reset();
			ShadowLog.Clear();

			// Printed is given the push and a fragment of its expected console output; the
			// fragment has no closing brace because more fields follow it.
			TestApp.Printed(() => ShadowFirebase.Push("A", "B"), "{Title:A,Text:B,Tag:none,Group:none");

			Assert.Contains("telberio_notifications", ShadowNotificationManager.Channels);
			var posted = Assert.Single(ShadowNotificationManager.Posted);
			// The first notification gets id 1. With no tag, the category is the app name, and the
			// post goes to the channel checked just above.
			Assert.Equal((1, "A", "B", "DRABEZA Mobile", 2131165655, "telberio_notifications"), (posted.Id, posted.Title, posted.Text, posted.Category, posted.SmallIcon, posted.Channel));
			Assert.True(posted.ContentIntent.GetBooleanExtra(OpenExtra, false));
			Assert.Contains(ShadowLog.Lines, l => l.StartsWith("D/DRABEZA Mobile: System.Exception: Stacktrace Test"));
			// For a plain push the log entry holds null Tag and TagGroup; the file is written
			// after the push returns, hence the wait.
			WaitFor(() => NotificationsLog().Contains("\"Title\":\"A\",\"Text\":\"B\",\"Tag\":null,\"TagGroup\":null"));

			// A null title falls back to the app name. The notification reuses id 1 and replaces
			// the first one, so Posted still has one entry.
			ShadowFirebase.Push(null, "C");
			Assert.Equal((1, "DRABEZA Mobile", "C"), (Assert.Single(ShadowNotificationManager.Posted).Id, ShadowNotificationManager.Latest.Title, ShadowNotificationManager.Latest.Text));

			// API 26 needs the channel too.
			ShadowNotificationManager.Reset();
			// SdkInt is shared by every later test, so the finally block always sets it back to Q.
			ShadowBuild.SdkInt = BuildVersionCodes.O;
			try
			{
				ShadowFirebase.Push("D", "E");
			}
			finally
			{
				ShadowBuild.SdkInt = BuildVersionCodes.Q;
			}
			Assert.Equal("E", ShadowNotificationManager.Latest?.Text);
		}

		[Fact]
		public void AirshipDataMessageIsPostedWithItsTagAndNothingWithoutAlert()
		{
			TestApp.Start();
			ShadowNotificationManager.Reset();

			// Airship's alert key gives the text and its title key the title; the app's own tag
			// keys set the category and the printed Tag and Group.
			TestApp.Printed(() => ShadowFirebase.PushData(new Dictionary<string, string>
			{
				["com.urbanairship.push.ALERT"] = "Game tonight",
				["com.urbanairship.title"] = "Sports",
				["drabeza_msg_tag"] = "athletics",
				["drabeza_msg_tag_group"] = "news",
			}), "Tag:athletics,Group:news");

			var posted = ShadowNotificationManager.Latest;
			Assert.Equal(("Sports", "Game tonight", "athletics"), (posted.Title, posted.Text, posted.Category));
			WaitFor(() => NotificationsLog().Contains("\"Tag\":\"athletics\",\"TagGroup\":\"news\""));

			ShadowNotificationManager.Reset();
			// Without the alert key nothing is posted, even though a title and a tag are present.
			ShadowFirebase.PushData(new Dictionary<string, string> { ["com.urbanairship.title"] = "Sports", ["drabeza_msg_tag"] = "athletics" });
			Assert.Empty(ShadowNotificationManager.Posted);
		}

		[Fact]
		public void TappingTheNotificationOpensMainActivityAndRunsTheHookOnce()
		{
			var main = TestApp.Start();
			// Swapped in before the tap so the app resolves HookProbe when it handles the open;
			// the finally block puts the app's hook back for other tests.
			Inject.Services.Assign<HookProbe>();
			HookProbe.Calls.Clear();
			try
			{
				ShadowLog.Clear();
				ShadowFirebase.Push("A", "B");
				ShadowNotificationManager.Tap();
				// Idle runs inside the poll so that queued main-looper work, where the hook is
				// called, gets to run.
				WaitFor(() =>
				{
					TestApp.Idle();
					return HookProbe.Calls.Count > 0;
				});

				var opened = Assert.IsType<MainActivity>(ShadowApplication.Foreground);
				// The tap starts a fresh MainActivity rather than bringing back the one Start
				// returned.
				Assert.NotSame(main, opened);
				Assert.True(opened.Intent.GetBooleanExtra(OpenExtra, false));
				var call = Assert.Single(HookProbe.Calls);
				Assert.True(call.OnMain);
				Assert.Same(Xamarin.Forms.Application.Current, call.Forms);
				Assert.Contains("D/DRABEZA Mobile: The app was opened from a notification.", ShadowLog.Lines);

				// A later launch of MainActivity must not run the hook again; the sleep and Idle
				// give any stray second call time to appear.
				ShadowApplication.LaunchMain();
				Thread.Sleep(200);
				TestApp.Idle();
				Assert.Single(HookProbe.Calls);
			}
			finally
			{
				Inject.Services.Assign<NotificationResponseHook>();
			}
		}

		[Fact]
		public void AirshipTakesOffAndBuildsPushesThroughTheAppsProvider()
		{
			TestApp.Start();
			var airship = TakeOffAgain();

			Assert.IsType<DRABEZAAutopilot>(ShadowAirship.Autopilot);
			Assert.Equal("DEVELOPMENT_APP_KEY_PLACEHOLDER", ShadowAirship.Config["developmentAppKey"]);
			Assert.True(airship.PushManager.UserNotificationsEnabled);
			Assert.IsType<DRABEZANotificationProvider>(airship.PushManager.NotificationProvider);

			var posted = ShadowAirship.Push("Classes resume Monday", "Campus");
			// The Airship path uses a different small icon from the Firebase path and also sets a
			// color; the cast is unchecked because the literal exceeds int.MaxValue.
			Assert.Equal(("Campus", "Classes resume Monday", 2131165656, (int?)unchecked((int)0xFFFFFFFF)), (posted.Title, posted.Text, posted.SmallIcon, posted.Color));
		}

		[Fact]
		public void ChannelTagsFollowOptInAndOptOut()
		{
			TestApp.Start();
			var provider = Inject.Services.Service<INotificationsLogProvider>();
			ShadowAirship.Reset();
			// Checked right after Reset, before take-off, when no opt-in exists yet.
			Assert.False(provider.HasOptInChannel("news"));

			var airship = TakeOffAgain();
			// Opting in and out shows up directly in the Airship channel's tags, and
			// HasOptInChannel agrees with them at each step.
			provider.OptInChannel("news");
			Assert.Contains("news", airship.Channel.Tags);
			Assert.True(provider.HasOptInChannel("news"));
			provider.OptOutChannel("news");
			Assert.DoesNotContain("news", airship.Channel.Tags);
			Assert.False(provider.HasOptInChannel("news"));
		}

		[Fact]
		public void NewTokenIsLogged()
		{
			TestApp.Start();
			ShadowLog.Clear();

			ShadowFirebase.NewToken("token-123");

			// The new token is logged under the MyFirebaseMsgService tag.
			Assert.Contains("D/MyFirebaseMsgService: Refreshed Token: token-123", ShadowLog.Lines);
		}
	}
}
