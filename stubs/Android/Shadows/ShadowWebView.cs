// Shadow accessor for web views: the ones created, their URL, history, scripts and clients; the page's user taps links and asks for the location.
using System.Collections.Generic;
using System.Linq;
using Android.Webkit;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WebView = Android.Webkit.WebView;

namespace Shadows
{
	public static class ShadowWebView
	{
		static readonly List<WebView> created = new List<WebView>();

		/// <summary>The web view created last, or null.</summary>
		public static WebView Latest
		{
			get { lock (created) return created.LastOrDefault(); }
		}

		/// <summary>Every web view created, oldest first.</summary>
		public static IReadOnlyList<WebView> Created
		{
			get { lock (created) return created.ToArray(); }
		}

		/// <summary>The URL of the current history entry (null before any load).</summary>
		public static string Url(WebView view) => view.Url;

		/// <summary>The document of the last finished page.</summary>
		public static string Document(WebView view) => view.document;

		/// <summary>The back-forward list, oldest first (forward entries stay after GoBack).</summary>
		public static IReadOnlyList<string> History(WebView view) => view.History.ToArray();

		/// <summary>The scripts given to EvaluateJavascript, oldest first.</summary>
		public static IReadOnlyList<string> Scripts(WebView view)
		{
			lock (view.Scripts) return view.Scripts.ToArray();
		}

		public static WebViewClient Client(WebView view) => view.Client;

		public static WebChromeClient ChromeClient(WebView view) => view.ChromeClient;

		/// <summary>The settings set through methods rather than properties.</summary>
		public static (bool SupportMultipleWindows, bool AppCacheEnabled, bool GeolocationEnabled) Flags(WebSettings settings) =>
			(settings.SupportMultipleWindows, settings.AppCacheEnabled, settings.GeolocationEnabled);

		/// <summary>The user taps a link in the page (call on the main thread): the client may take the URL; when it answers false, the view loads it in place.</summary>
		public static void TapLink(WebView view, string url, bool hasGesture = true, bool isMainFrame = true)
		{
			var request = new Request { Url = Android.Net.Uri.Parse(url), HasGesture = hasGesture, IsForMainFrame = isMainFrame };
			if (view.Client?.ShouldOverrideUrlLoading(view, request) != true)
				view.LoadUrl(url);
		}

		/// <summary>The page asks for the device location (call on the main thread): the chrome client's prompt gets the returned callback.</summary>
		public static GeolocationCallback RequestGeolocation(WebView view, string origin)
		{
			var callback = new GeolocationCallback();
			view.ChromeClient?.OnGeolocationPermissionsShowPrompt(origin, callback);
			return callback;
		}

		/// <summary>The renderer showing <paramref name="rendered"/> is given <paramref name="element"/> instead (as Forms does when it reuses a renderer).</summary>
		public static void ReuseRenderer(VisualElement rendered, VisualElement element)
		{
			((IElementRenderer)rendered.GetRenderer()).SetElement(element);
		}

		internal static void Add(WebView view)
		{
			lock (created)
				created.Add(view);
		}

		/// <summary>A geolocation prompt's callback: records each answer.</summary>
		public sealed class GeolocationCallback : Java.Lang.Object, GeolocationPermissions.ICallback
		{
			readonly List<(string, bool, bool)> answers = new List<(string, bool, bool)>();

			public IReadOnlyList<(string Origin, bool Allow, bool Retain)> Answers
			{
				get { lock (answers) return answers.ToArray(); }
			}

			public void Invoke(string origin, bool allow, bool retain)
			{
				lock (answers)
					answers.Add((origin, allow, retain));
			}
		}

		sealed class Request : Java.Lang.Object, IWebResourceRequest
		{
			public Android.Net.Uri Url { get; set; }

			public bool HasGesture { get; set; }

			public bool IsForMainFrame { get; set; }
		}
	}
}
