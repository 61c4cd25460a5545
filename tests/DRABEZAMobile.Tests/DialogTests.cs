/*
 * Drives the Android dialog, toast, date picker, dialer, app launcher and location-permission
 * services through the injection container. It checks the results on the shadow recorders for
 * dialogs, intents, logs and permissions. Most tests first call TestApp.Start so the container
 * holds the running activity. Each test reads ShadowDialog.Latest and ShadowDialog.Text as the one
 * dialog on screen, which is why the constructor clears dialogs left by earlier tests. Callback
 * failures are looked for in ShadowLog rather than caught as thrown exceptions.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content.PM;
using Android.Widget;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.Common;
using DRABEZA.Mobile.Services.Dial;
using DRABEZA.Mobile.Services.Impl.Android.Dial;
using DRABEZA.Mobile.Services.Location;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Services.Toast;
using DRABEZA.Mobile.Services.YesNo;
using DRABEZA.Mobile.UI.Impl.Android.NativeBridge;
using Shadows;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Button = Android.Widget.Button;
using static Android.Manifest.Permission;

namespace DRABEZAMobile.Tests
{
	public class DialogTests
	{
		/// <summary>
		/// A page whose only content is a Label, giving the toast test a Forms view that belongs to
		/// a shown page.
		/// </summary>
		public class ToastPage : ContentPage
		{
			public ToastPage() => Content = new Label { Text = "toast here" };
		}

		/// <summary>Each test starts with no dialog left showing by another.</summary>
		public DialogTests()
		{
			while (ShadowDialog.Latest is Android.App.Dialog dialog)
				dialog.Dismiss();
		}

		/// <summary>
		/// Polls the shadow log for up to five seconds, because a failing callback is reported
		/// through the log rather than thrown to the test, and that report need not arrive before
		/// the call returns.
		/// </summary>
		static bool Logged(string text) => SpinWait.SpinUntil(() => ShadowLog.Lines.Any(l => l.Contains(text)), 5000);

		[Fact]
		public void AlertShowsItsButtonsAndAnswersTheCallback()
		{
			TestApp.Start();
			var alerter = Inject.Services.Service<INativeBridgeFactory>().NativeBridge.Alerter;
			var answers = new List<(string, bool)>();

			// The shadow text is the title, a colon, the message and each button in brackets, in
			// the order passed; the buttons sit in one horizontal row.
			alerter.AlertMessage("T", "M", new[] { "Yes", "No", "Later" }, (button, cancelled) => answers.Add((button, cancelled)));
			Assert.Equal("T: M [Yes] [No] [Later]", ShadowDialog.Text);
			Assert.Equal(Orientation.Horizontal, ShadowDialog.Views.OfType<LinearLayout>().Single().Orientation);
			// Clicking a button closes the dialog and answers the callback with that button's text
			// and cancelled false.
			ShadowDialog.Views.OfType<Button>().Single(b => b.Text == "Later").PerformClick();
			Assert.Null(ShadowDialog.Latest);

			// With a null message the text drops the colon and message; cancelling this one
			// answers with a null button and cancelled true.
			alerter.AlertMessage("T", null, new[] { "Yes" }, (button, cancelled) => answers.Add((button, cancelled)));
			Assert.Equal("T [Yes]", ShadowDialog.Text);
			ShadowDialog.Cancel();
			Assert.Null(ShadowDialog.Latest);
			Assert.Equal(new[] { ("Later", false), ((string)null, true) }, answers);

			// A callback that throws must not escape the click; its exception text shows up in the
			// log instead.
			alerter.AlertMessage("T", "M", new[] { "Yes" }, (button, cancelled) => throw new InvalidOperationException("callback probe"));
			ShadowDialog.Click("Yes");
			Assert.True(Logged("callback probe"));

			// An empty or null button list is refused with an exception, and neither attempt
			// leaves a dialog open.
			Assert.ThrowsAny<Exception>(() => alerter.AlertMessage("T", "M", new string[0], null));
			Assert.ThrowsAny<Exception>(() => alerter.AlertMessage("T", "M", null, null));
			Assert.Null(ShadowDialog.Latest);
		}

		[Fact]
		public void YesNoRunsTheChosenActionAndNoWhenCancelledWithoutACancelAction()
		{
			TestApp.Start();
			var dialog = Inject.Services.Service<IYesNoDialog>();
			var ran = new List<string>();
			// Builds the same question each time; withCancel false passes a null cancel action,
			// which the no-cancel case in the test name needs.
			void Ask(bool withCancel) => dialog.ShowYesNoDialog("Q?", "T", () => ran.Add("yes"), () => ran.Add("no"), withCancel ? () => ran.Add("cancel") : (Action)null);

			Ask(true);
			// No is listed before Yes.
			Assert.Equal("T: Q? [No] [Yes]", ShadowDialog.Text);
			ShadowDialog.Click("Yes");
			Ask(true);
			ShadowDialog.Click("No");
			Ask(true);
			ShadowDialog.Cancel();
			// Without a cancel action, cancelling falls back to the no action, which is why the
			// expected list ends with a second no.
			Ask(false);
			ShadowDialog.Latest.Cancel();

			Assert.Equal(new[] { "yes", "no", "cancel", "no" }, ran);
			Assert.Null(ShadowDialog.Latest);
		}

		[Fact]
		public void ToastIsShownLongAndKeptPerView()
		{
			TestApp.Show<ToastPage>();
			var label = (Label)((ContentPage)Xamarin.Forms.Application.Current.MainPage).Content;
			var provider = Inject.Services.Get<IToastProvider>();

			// The toast is shown with the long length.
			provider.GetToastFromViewContext(label).Toast("hi");

			Assert.Equal(("hi", ToastLength.Long), ShadowToast.Latest);
			// Asking twice for the same view returns one cached toast object, and a null view
			// gives null rather than throwing.
			Assert.Same(provider.GetToastFromViewContext(label), provider.GetToastFromViewContext(label));
			Assert.Null(provider.GetToastFromViewContext(null));
		}

		[Fact]
		public void DatePickerRaisesThePickedOrHeldDate()
		{
			TestApp.Start();
			var picker = Inject.Services.Get<IDatePickerFactory>().CreateDatePicker();
			var picked = new List<DateTime>();
			picker.DatePicked += date => picked.Add(date);

			picker.Show();
			// A fresh picker opens on today's date, shown as year-month-day between angle
			// brackets.
			Assert.Equal($"<{DateTime.Today:yyyy-MM-dd}> [Cancel] [OK]", ShadowDialog.Text);
			// Android months count from zero, so month index 2 here is shown and raised as March.
			ShadowDialog.Views.OfType<Android.Widget.DatePicker>().Single().UpdateDate(2025, 2, 5);
			ShadowDialog.Click("OK");
			// Reopening shows the date confirmed last time, not today.
			picker.Show();
			Assert.Equal("<2025-03-05> [Cancel] [OK]", ShadowDialog.Text);
			// This change is abandoned: Cancel closes the dialog and raises the held date again,
			// so the picked list gets the confirmed date twice and never the May value.
			ShadowDialog.Views.OfType<Android.Widget.DatePicker>().Single().UpdateDate(2025, 5, 1);
			ShadowDialog.Click("Cancel");
			Assert.Null(ShadowDialog.Latest);
			Assert.Equal(new[] { new DateTime(2025, 3, 5), new DateTime(2025, 3, 5) }, picked);
			picker.Show();
			Assert.Equal("<2025-03-05> [Cancel] [OK]", ShadowDialog.Text);
			ShadowDialog.Cancel();

			// Reset raises today's date once more.
			picker.Reset();
			Assert.Equal(DateTime.Today, picked.Last().Date);
			Assert.Null(ShadowDialog.Latest);
			// A picker factory made outside the container has no context to build a dialog on, so
			// it returns null.
			Assert.Null(new DatePickerFactory().CreateDatePicker());
		}

		[Fact]
		public void DialerViewsTheNumberOnceItHasAContext()
		{
			TestApp.Start();
			// The container's dialer has the activity as its context, so it starts a view intent
			// on a tel: URI.
			Inject.Services.Service<IDialer>().Dial("5551234");
			Assert.Equal("tel:5551234", ShadowIntents.Latest);

			var started = ShadowIntents.Started.Count;
			// A dialer made with new never received a context; dialling does nothing, which shows
			// as no extra started intent.
			new Dialer().Dial("5550000");
			Assert.Equal(started, ShadowIntents.Started.Count);
		}

		[Fact]
		public void CanvasOpensTheAppOrOffersTheStore()
		{
			TestApp.Start();
			var launcher = Inject.Services.Service<ICanvasLauncher>();
			// Registering a handler for the app's scheme makes the launch intent resolvable;
			// removing it in finally keeps other tests from finding it.
			ShadowIntents.Handlers.Add("canvas-courses");
			try
			{
				launcher.LaunchCanvas();
			}
			finally
			{
				ShadowIntents.Handlers.Remove("canvas-courses");
			}
			Assert.Equal("canvas-courses://drabeza.instructure.com", ShadowIntents.Latest);

			// With no handler the launch fails with ActivityNotFoundException, which is logged,
			// and an install prompt with Yes and No buttons opens instead.
			ShadowLog.Clear();
			launcher.LaunchCanvas();
			Assert.True(Logged("ActivityNotFoundException"));
			Assert.StartsWith("Install Canvas: Do you want to install canvas?", ShadowDialog.Text);
			Assert.EndsWith("[Yes] [No]", ShadowDialog.Text);
			var started = ShadowIntents.Started.Count;
			// No starts nothing; Yes on a second prompt opens the store listing.
			ShadowDialog.Click("No");
			Assert.Equal(started, ShadowIntents.Started.Count);

			launcher.LaunchCanvas();
			ShadowDialog.Click("Yes");
			Assert.Equal("market://details?id=com.instructure.candroid", ShadowIntents.Latest);
		}

		[Fact]
		public void LocationActionWaitsForTheUsersGrant()
		{
			var main = TestApp.Start();
			var manager = Inject.Services.Service<ILocationActionManager>();
			// The action manager takes a Forms view, so an Android view on the main activity is
			// wrapped as one.
			var holder = new Android.Views.View(main).ToView();
			var ran = new ConcurrentQueue<string>();
			// Both location permissions start revoked, so the first request has to ask.
			ShadowPermissions.Revoke(AccessCoarseLocation, AccessFineLocation);
			try
			{
				ShadowPermissions.Answer = Permission.Denied;
				// With the request denied nothing runs yet; coarse and fine are requested
				// together, in that order, and nothing ends up granted.
				manager.PerformLocationAction(holder, granted => ran.Enqueue("first " + granted));
				TestApp.Idle();
				Assert.Empty(ran);
				Assert.Equal(new[] { AccessCoarseLocation, AccessFineLocation }, ShadowPermissions.Requests.Last().Permissions);
				Assert.Empty(ShadowPermissions.Granted);

				// Denied: nothing runs and the action stays queued, so the next grant runs it too.
				ShadowPermissions.Answer = Permission.Granted;
				// Once granted, the earlier action runs with true, and this throwing one is logged
				// without stopping the others.
				manager.PerformLocationAction(holder, granted => throw new InvalidOperationException("location probe"));
				TestApp.Idle();
				Assert.True(Logged("location probe"));
				Assert.Equal(new[] { "first True" }, ran);

				// This call answers at once, before any idle, and with false.
				manager.PerformLocationAction(holder, granted => ran.Enqueue("held " + granted));
				Assert.Equal(new[] { "first True", "held False" }, ran);

				// Each permission goes with its own result, whatever the order and whatever else was asked.
				main.PostLocationAction(granted => ran.Enqueue("with others " + granted));
				// The denied camera entry sits between the two location entries and fine comes
				// first, yet the action still gets true.
				main.OnRequestPermissionsResult(0, new[] { AccessFineLocation, "android.permission.CAMERA", AccessCoarseLocation }, new[] { Permission.Granted, Permission.Denied, Permission.Granted });
				Assert.True(SpinWait.SpinUntil(() => ran.Contains("with others True"), 5000));
			}
			finally
			{
				// Restores the default answer so later tests are granted.
				ShadowPermissions.Answer = Permission.Granted;
			}
		}
	}
}
