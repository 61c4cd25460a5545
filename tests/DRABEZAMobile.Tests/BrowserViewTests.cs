/*
 * The tests show BrowserView and OneOffBrowserView inside Forms pages through TestApp and check
 * them through the Android web view under each element's renderer, using the Shadows helpers for
 * navigation and loading state, scripts, outside intents, tapped links and location permission
 * requests. Every test starts with ShowHome, which shows a page, gives its view the home address
 * and waits until the web view shows it. Results come back on the main looper, so the tests wait
 * with TestApp.Until or TestApp.Idle. ShadowPermissions state is shared by all tests, so tests
 * that change it save Granted first and restore it in finally.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content.PM;
using Android.Views;
using DRABEZA.Mobile.UI.BrowserView;
using Shadows;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using WebView = Android.Webkit.WebView;
using static Android.Manifest.Permission;

namespace DRABEZAMobile.Tests
{
	public class BrowserViewTests
	{
		const string Home = "https://example.edu/home";

		/// <summary>
		/// The two pages differ only in the view they hold, so the type argument of ShowHome
		/// chooses which view a test drives.
		/// </summary>
		public class BrowserPage : ContentPage
		{
			public BrowserPage() => Content = new BrowserView();
		}

		public class OneOffPage : ContentPage
		{
			public OneOffPage() => Content = new OneOffBrowserView();
		}

		/// <summary>Shows TPage and gives its browser view the home page; answers when the home page is loaded.</summary>
		static BrowserView ShowHome<TPage>() where TPage : ContentPage, new()
		{
			TestApp.Show<TPage>();
			var browser = (BrowserView)((ContentPage)Xamarin.Forms.Application.Current.MainPage).Content;
			browser.SetHomeEvent(Home);
			// The pattern test guards the wait, because Web answers null until the renderer has
			// put its web view in place.
			TestApp.Until(() => Web(browser) is WebView web && ShadowWebView.Url(web) == Home);
			return browser;
		}

		/// <summary>The web view the element shows: child 0 of its renderer's frame layout.</summary>
		static WebView Web(BrowserView browser) => ((ViewGroup)((ViewGroup)browser.GetRenderer().View).GetChildAt(0))?.GetChildAt(0) as WebView;

		/// <summary>The last permission request as "code: permissions".</summary>
		static string Last() => ShadowPermissions.Requests.Last().RequestCode + ": " + string.Join(", ", ShadowPermissions.Requests.Last().Permissions);

		[Fact]
		public void BrowserViewNavigatesThroughItsDelegates()
		{
			var browser = ShowHome<BrowserPage>();
			var web = Web(browser);
			// Each load adds the pair true, false here, so the counts waited for below (2, 4, 6,
			// 8) mark the end of the first to the fourth load.
			var loading = new List<bool>();
			browser.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(BrowserView.IsLoading)) loading.Add(browser.IsLoading); };

			browser.Source = "https://example.edu/a";
			TestApp.Until(() => loading.Count == 2);
			Assert.Equal(new[] { true, false }, loading);
			Assert.Equal(new[] { Home, "https://example.edu/a" }, ShadowWebView.History(web));
			Assert.True(browser.CanGoBackTest());

			browser.ReloadEvent();
			TestApp.Until(() => loading.Count == 4);
			// The reload is a load of its own but adds no history entry.
			Assert.Equal(2, ShadowWebView.History(web).Count);

			browser.GoBackEvent();
			TestApp.Until(() => loading.Count == 6);
			Assert.Equal(Home, ShadowWebView.Url(web));
			Assert.False(browser.CanGoBackTest());

			browser.SetHomeUsingDataEvent("<p>#1 at 100%</p>");
			TestApp.Until(() => loading.Count == 8);
			Assert.Equal("<p>#1 at 100%</p>", ShadowWebView.Document(web));

			browser.GoHomeEvent();
			// Going home swaps in a different web view whose history holds only Home, so the wait
			// reads Web(browser) again instead of using the old web.
			TestApp.Until(() => Web(browser) != web && ShadowWebView.Url(Web(browser)) == Home);
			Assert.Equal(new[] { Home }, ShadowWebView.History(Web(browser)));
		}

		[Fact]
		public void BrowserViewEvaluatesOpensOutsideAsksForLocationAndLetsGoOfADetachedElement()
		{
			var browser = ShowHome<BrowserPage>();
			var held = ShadowPermissions.Granted.ToArray();

			var answer = browser.EvaluateJavascriptInBackground("document.title");
			TestApp.Until(() => answer.IsCompleted);
			Assert.Equal("null", answer.Result);
			Assert.Equal(new[] { "document.title" }, ShadowWebView.Scripts(Web(browser)));

			// Counting first makes the wait below see an intent started by this call, not one
			// started by an earlier test.
			var started = ShadowIntents.Started.Count;
			browser.ViewInBrowserEvent();
			TestApp.Until(() => ShadowIntents.Started.Count > started);
			Assert.Equal(Home, ShadowIntents.Latest);

			try
			{
				ShadowPermissions.Revoke(AccessCoarseLocation, AccessFineLocation);
				var requests = ShadowPermissions.Requests.Count;
				browser.IsUserLocationEnabledSetter(true);
				// With location revoked, asking to enable it sends one request and leaves the
				// property false. Last throws on an empty request list, and this request reads as
				// code 0 with coarse then fine location.
				Assert.Equal(requests + 1, ShadowPermissions.Requests.Count);
				Assert.Equal("0: " + AccessCoarseLocation + ", " + AccessFineLocation, Last());
				Assert.False(browser.IsUserLocationEnabledGetter());
				// Idle lets the looper deliver the answer to that request, after which a second
				// set to true takes effect.
				TestApp.Idle();
				browser.IsUserLocationEnabledSetter(true);
				Assert.True(browser.IsUserLocationEnabledGetter());
			}
			finally
			{
				ShadowPermissions.Revoke(AccessCoarseLocation, AccessFineLocation);
				ShadowPermissions.Grant(held);
			}

			// The element is replaced while a pass waits for the main looper to load a new source; the looper waits
			// for the replacing to end (here on another thread, as the looper's own thread does it on a device).
			var next = new BrowserView();
			var old = Web(browser);
			browser.Source = "https://example.edu/a";
			Thread.Sleep(300);
			var replacing = new Thread(() => ShadowWebView.ReuseRenderer(browser, next));
			replacing.Start();
			// The time limit on Join makes a deadlock between the replacing thread and the looper
			// fail this assert instead of hanging the run.
			Assert.True(replacing.Join(5000), "the replacing waits for the looper");
			Assert.Null(browser.ReloadEvent);
			Assert.Null(browser.EvaluateJavascriptInBackground);
			Assert.Null(browser.IsUserLocationEnabledSetter);
			Assert.NotNull(next.ReloadEvent);
			TestApp.Until(() => Web(browser) != old && ShadowWebView.Url(Web(browser)) == Home);
		}

		[Fact]
		public void TappedLinksFollowTheLinkRules()
		{
			var web = Web(ShowHome<BrowserPage>());

			// A .PDF link, upper case included, opens through the Google Docs viewer with the
			// whole link URL-encoded as its url parameter, adding one history entry.
			ShadowWebView.TapLink(web, "https://example.edu/docs/Syllabus.PDF");
			TestApp.Idle();
			Assert.Equal("https://drive.google.com/viewerng/viewer?embedded=true&url=https%3A%2F%2Fexample.edu%2Fdocs%2FSyllabus.PDF", ShadowWebView.Url(web));
			Assert.Equal(2, ShadowWebView.History(web).Count);

			ShadowWebView.TapLink(web, "https://login.drabeza.edu/help.pdf");
			Assert.Equal("https://login.drabeza.edu/help.pdf", ShadowWebView.Url(web));

			ShadowWebView.TapLink(web, "https://example.edu/news");
			Assert.Equal("https://example.edu/news", ShadowWebView.Url(web));
		}

		[Fact]
		public void OneOffBrowserViewOpensTappedLinksOutside()
		{
			var web = Web(ShowHome<OneOffPage>());

			// A tapped link with a gesture leaves the one-off view at Home and starts an intent
			// for the link. The same link without a gesture is followed inside the view.
			ShadowWebView.TapLink(web, "https://example.edu/elsewhere");
			Assert.Equal("https://example.edu/elsewhere", ShadowIntents.Latest);
			Assert.Equal(Home, ShadowWebView.Url(web));

			ShadowWebView.TapLink(web, "https://example.edu/redirected", hasGesture: false);
			Assert.Equal("https://example.edu/redirected", ShadowWebView.Url(web));
		}

		[Fact]
		public void GeolocationPromptAnswersOrAsksForLocation()
		{
			var web = Web(ShowHome<BrowserPage>());
			var held = ShadowPermissions.Granted.ToArray();
			const string origin = "https://maps.example.edu";
			try
			{
				ShadowPermissions.Grant(AccessFineLocation, AccessCoarseLocation);
				Assert.Equal(new[] { (origin, true, true) }, ShadowWebView.RequestGeolocation(web, origin).Answers);

				ShadowPermissions.Revoke(AccessFineLocation, AccessCoarseLocation);
				// When the permission is denied and a rationale is to be shown, the prompt first
				// shows the rationale dialog, and only its OK sends request 1002 for fine location
				// alone.
				ShadowPermissions.Answer = Permission.Denied;
				ShadowPermissions.ShowRationale = true;
				var prompt = ShadowWebView.RequestGeolocation(web, origin);
				Assert.Equal("Maps needs user location in order to show it on the map. [OK]", ShadowDialog.Text);
				ShadowDialog.Click("OK");
				Assert.Equal("1002: " + AccessFineLocation, Last());

				// Without a rationale, the request goes out at once for fine and coarse location,
				// and even after the looper runs the first prompt still has no answer.
				ShadowPermissions.ShowRationale = false;
				ShadowWebView.RequestGeolocation(web, origin);
				Assert.Equal("1002: " + AccessFineLocation + ", " + AccessCoarseLocation, Last());
				TestApp.Idle();
				Assert.Empty(prompt.Answers);
			}
			finally
			{
				ShadowPermissions.ShowRationale = false;
				ShadowPermissions.Answer = Permission.Granted;
				ShadowPermissions.Revoke(AccessFineLocation, AccessCoarseLocation);
				ShadowPermissions.Grant(held);
			}
		}
	}
}
