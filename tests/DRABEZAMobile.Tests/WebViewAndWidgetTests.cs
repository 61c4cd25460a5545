/*
 * Renders Forms views in pages shown with TestApp.Show and checks what their Android renderers do.
 * It covers the web views' settings, history, scripts and touch handling, the labels' line, link
 * and size settings, the dialog, the popup menu, and two services that read rendered controls.
 * Show<T> wraps a new T in Page<T>, idles the looper so the renderers exist, and returns the T;
 * Web and Text then reach the native control through GetRenderer. The PDF test serves two bodies
 * from a local server and holds back the second answer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Android.Text.Util;
using Android.Views;
using AndroidX.Core.Widget;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.ContentHeightMeasurer;
using DRABEZA.Mobile.Services.NestedScrollingToggler;
using DRABEZA.Mobile.UI.BrowserView;
using DRABEZA.Mobile.UI.Common;
using DRABEZA.Mobile.UI.Courses;
using DRABEZA.Mobile.UI.DialogView;
using DRABEZA.Mobile.UI.PopupMenus;
using Shadows;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using AWebView = Android.Webkit.WebView;
using TextView = Android.Widget.TextView;

namespace DRABEZAMobile.Tests
{
	public class WebViewAndWidgetTests
	{
		/// <summary>
		/// The new() constraint lets one generic page host whatever view type Show asks for.
		/// </summary>
		public class Page<T> : ContentPage where T : Xamarin.Forms.View, new()
		{
			public Page() => Content = new T();
		}

		public class LabelsPage : ContentPage
		{
			public LabelsPage() => Content = new StackLayout
			{
				Children =
				{
					new MultiLineLabel { Text = "three", Lines = 3 },
					new MultiLineLabel { Text = "as is" },
					new HyperLinkSensitiveLabel { Text = "Call 314-555-0100 or see https://example.edu", FontSize = 18, TextColor = Color.Red },
					new FontSizeingLabel { Text = "A long course title" },
				}
			};
		}

		public class DialogPage : ContentPage
		{
			public DialogPage() => Content = new DialogView { Content = new Label { Text = "inside" } };
		}

		/// <summary>Shows a page holding a new T; answers the T.</summary>
		static T Show<T>() where T : Xamarin.Forms.View, new()
		{
			TestApp.Show<Page<T>>();
			// Idle runs pending layout so the renderer exists before the caller reads it.
			TestApp.Idle();
			return (T)((ContentPage)Xamarin.Forms.Application.Current.MainPage).Content;
		}

		static AWebView Web(Xamarin.Forms.WebView view) => ((WebViewRenderer)view.GetRenderer()).Control;

		static TextView Text(Label label) => ((LabelRenderer)label.GetRenderer()).Control;

		[Fact]
		public void HybridWebViewTurnsOnScriptingAndStorageAndGoesHomeThroughItsHistory()
		{
			var hybrid = Show<HybridWebView>();
			var web = Web(hybrid);
			Assert.True(web.Settings.JavaScriptEnabled && web.Settings.DomStorageEnabled && web.Settings.DatabaseEnabled);
			var flags = ShadowWebView.Flags(web.Settings);
			Assert.False(flags.SupportMultipleWindows);
			Assert.True(flags.GeolocationEnabled);
			var chrome = ShadowWebView.ChromeClient(web);
			// The chrome client must be a subclass of FormsWebChromeClient, not the base type
			// itself.
			Assert.IsAssignableFrom<FormsWebChromeClient>(chrome);
			Assert.NotEqual(typeof(FormsWebChromeClient), chrome.GetType());

			// Three loads build a history of a, b, c, and each Idle lets the navigation finish.
			foreach (var page in new[] { "a", "b", "c" })
			{
				hybrid.Source = "https://example.edu/" + page;
				TestApp.Idle();
			}
			Assert.True(hybrid.CanGoBack);
			// Going home walks back through the history to the first page, which leaves nothing to
			// go back to.
			hybrid.GoHomeEvent();
			TestApp.Idle();
			Assert.False(hybrid.CanGoBack);
			Assert.Equal("https://example.edu/a", ShadowWebView.Url(web));
		}

		[Fact]
		public void PdfWebViewOpensANewPdfInTheLoadedViewerAndDownloadsItAgainOnRefresh()
		{
			// asked is set when the server receives a request. While answer is unset, the reply
			// waits up to 2000 ms, and heldUp records whether that wait ran out.
			var asked = new ManualResetEventSlim();
			var answer = new ManualResetEventSlim(true);
			var heldUp = false;
			// Judging by the assertions below, the first download gets the first body and the
			// refresh gets the second.
			using (LocalServer.Serve("syllabus.pdf", "application/pdf", Encoding.UTF8, () => { asked.Set(); heldUp |= !answer.Wait(2000); }, out var url, "%PDF-1.4 first", "%PDF-1.4 second"))
			{
				TestApp.Start(); // the log's formatter comes with MainActivity, as in the app
				var pdf = Show<PDFWebView>();
				var web = Web(pdf);
				var events = new List<string>();
				pdf.Navigating += (s, e) => events.Add("navigating " + e.Url);
				pdf.Navigated += (s, e) => events.Add("navigated " + e.Url);
				// The file the download is written to and that the viewer is told to open.
				var cache = web.Context.GetFileStreamPath("drabeza-pdf-cache.pdf").AbsolutePath;
				ShadowLog.Clear();

				// Nothing listens on port 1: the viewer page loads, the download fails and is logged.
				pdf.PDFSource = "http://127.0.0.1:1/none.pdf";
				// Waiting for the WebException line ensures the failed download has finished
				// before the served URL is set.
				TestApp.Until(() => ShadowLog.Lines.Any(l => l.Contains("WebException")));
				pdf.PDFSource = url;
				// Three events: navigating to the failed URL, then navigating and navigated for
				// the served one.
				TestApp.Until(() => events.Count == 3);
				// The history holds only the viewer page, because PDFs are opened inside it rather
				// than loaded as pages.
				Assert.Equal(new[] { "file:///android_asset/pdfjs/web/viewer.html" }, ShadowWebView.History(web));
				Assert.NotEqual(0, web.ContentHeight);
				var renderPdf = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "raw", "renderPDF.js"));
				var open = "PDFViewerApplication.open(\"" + new Uri(cache) + "\")";
				// The scripts run in order: renderPDF.js from the raw resources, then the open
				// call on the cache file's file URI.
				Assert.Equal(new[] { renderPdf, open }, ShadowWebView.Scripts(web));
				Assert.Equal("%PDF-1.4 first", File.ReadAllText(cache));
				Assert.Equal(new[] { "navigating http://127.0.0.1:1/none.pdf", "navigating " + url, "navigated " + url }, events);

				// On a device the main thread's awaits come back to it; the download still runs off it, so the main
				// thread goes on while the server holds its answer.
				var context = SynchronizationContext.Current;
				// Restored in finally, so later tests keep their own synchronization context.
				SynchronizationContext.SetSynchronizationContext(new TestApp.LooperContext());
				try
				{
					asked.Reset();
					answer.Reset();
					// Until keeps the looper turning while the server holds its answer; five
					// events means the refresh added another navigating and navigated.
					pdf.RefreshEvent();
					TestApp.Until(() => asked.IsSet);
					answer.Set();
					TestApp.Until(() => events.Count == 5);
				}
				finally
				{
					SynchronizationContext.SetSynchronizationContext(context);
				}
				// False means the answer was released before the 2000 ms wait ran out.
				Assert.False(heldUp);
				Assert.Equal("%PDF-1.4 second", File.ReadAllText(cache));
				// The refresh repeats the same open call against the rewritten cache file.
				Assert.Equal(open, ShadowWebView.Scripts(web).Last());
			}
		}

		[Fact]
		public void InterscrollableWebViewHoldsTheParentOffWhileTouched()
		{
			var view = Show<InterscrollableWebView>();
			var web = Web(view);
			var parent = (ViewGroup)view.GetRenderer().View;
			Assert.Equal(OverScrollMode.Always, web.OverScrollMode);
			Assert.Equal(ScrollbarStyles.InsideInset, web.ScrollBarStyle);
			Assert.True(web.VerticalScrollBarEnabled);

			// A down event makes the web view ask its parent not to intercept touches, and the up
			// event lifts that request.
			Assert.False(web.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 10, 10, 0)));
			Assert.True(ShadowViewGroup.DisallowInterceptTouchEvent(parent));
			web.DispatchTouchEvent(MotionEvent.Obtain(0, 50, MotionEventActions.Up, 10, 40, 0));
			Assert.False(ShadowViewGroup.DisallowInterceptTouchEvent(parent));
		}

		[Fact]
		public void LabelsShowTheirLinesLinksAndSize()
		{
			TestApp.Show<LabelsPage>();
			var labels = ((StackLayout)((ContentPage)Xamarin.Forms.Application.Current.MainPage).Content).Children.Cast<Label>().Select(Text).ToArray();

			// Lines = 3 fixes both the minimum and the maximum at 3; with Lines unset they stay 0
			// and int.MaxValue.
			Assert.Equal((3, 3, false), (labels[0].MinLines, labels[0].MaxLines, labels[0].IsSingleLine));
			Assert.Equal((0, int.MaxValue, false), (labels[1].MinLines, labels[1].MaxLines, labels[1].IsSingleLine));

			var linked = labels[2];
			Assert.Equal("Call 314-555-0100 or see https://example.edu", linked.Text);
			Assert.Equal(36f, linked.TextSize); // 18 dip on the stand-in's 320 dpi screen
			// The Forms TextColor reaches the TextView as an ARGB int.
			Assert.Equal(unchecked((int)0xFFFF0000), linked.CurrentTextColor);
			// All link kinds are detected, which covers both the phone number and the web address
			// in the text.
			Assert.Equal(MatchOptions.All, linked.AutoLinkMask);

			// FontSizeingLabel keeps to one line and scales its text uniformly to fit.
			Assert.Equal(1, labels[3].MaxLines);
			Assert.Equal(TextViewCompat.AutoSizeTextTypeUniform, TextViewCompat.GetAutoSizeTextType(labels[3]));
		}

		[Fact]
		public void DialogViewShowsItsViewInADialogFragmentAndDismissesIt()
		{
			TestApp.Show<DialogPage>();
			var view = (DialogView)((ContentPage)Xamarin.Forms.Application.Current.MainPage).Content;

			view.ShowDialogEvent();
			TestApp.Idle();
			var dialog = ShadowDialog.Latest;
			// The view's own renderer view is the first view placed in the dialog.
			Assert.Same(view.GetRenderer().View, ShadowDialog.Views.First());
			Assert.Equal("inside", Assert.Single(ShadowDialog.Views.OfType<TextView>()).Text);

			view.DismissDialogEvent();
			// After dismissal, Latest is no longer that dialog.
			Assert.NotSame(dialog, ShadowDialog.Latest);

			// A second show creates a new dialog that still hosts the same renderer view.
			view.ShowDialogEvent();
			TestApp.Idle();
			Assert.NotSame(dialog, ShadowDialog.Latest);
			Assert.Same(view.GetRenderer().View, ShadowDialog.Views.First());
			view.DismissDialogEvent();
		}

		[Fact]
		public void IconMenuButtonShowsItsActionsAndRunsTheChosenOne()
		{
			var button = Show<IconMenuButton>();
			var ran = new List<string>();
			button.AddActionEvent("Share", () => ran.Add("Share"));
			button.AddActionEvent("Print", () => ran.Add("Print"));

			((TapGestureRecognizer)button.GestureRecognizers[0]).SendTapped(button);
			Assert.Equal("Share | Print", ShadowPopupMenu.Text);
			ShadowPopupMenu.Click("Share");
			Assert.Equal(new[] { "Share" }, ran);
			// Choosing an item runs only that action and closes the menu.
			Assert.Null(ShadowPopupMenu.Latest);
		}

		[Fact]
		public void NestedScrollingTogglerSwitchesTheRenderedList()
		{
			var list = Show<Xamarin.Forms.ListView>();
			var native = ((ListViewRenderer)list.GetRenderer()).Control;
			var toggler = Inject.Services.Get<INestedScrollingToggler>();

			// The toggler acts on the rendered native list, not on the Forms ListView.
			toggler.ToggleNestedScrollingForListView(list, true);
			Assert.True(native.NestedScrollingEnabled);
			toggler.ToggleNestedScrollingForListView(list, false);
			Assert.False(native.NestedScrollingEnabled);
		}

		[Fact]
		public void ContentHeightIsTheRenderedWebViewsContentHeight()
		{
			var view = Show<Xamarin.Forms.WebView>();
			view.Source = new HtmlWebViewSource { Html = "<h1>Course</h1>\n<p>Room 101</p>" };
			TestApp.Idle();

			// The measurer returns the native web view's ContentHeight, which is nonzero once the
			// HTML has loaded.
			var height = Inject.Services.Get<IContentHeightMeasurer>().ContentHeight(view);
			Assert.NotEqual(0, height);
			Assert.Equal(Web(view).ContentHeight, height);
		}
	}
}
