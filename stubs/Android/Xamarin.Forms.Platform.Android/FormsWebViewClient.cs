// Stand-in for Xamarin.Forms.Platform.Android.FormsWebViewClient: tells the renderer's element of page starts (Navigating) and finishes (Navigated).
using Android.Graphics;
using AWebView = Android.Webkit.WebView;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsWebViewClient : global::Android.Webkit.WebViewClient
	{
		const string AssetBaseUrl = "file:///android_asset/";
		readonly WebViewRenderer renderer;
		WebNavigationResult navigationResult = WebNavigationResult.Success;

		public FormsWebViewClient(WebViewRenderer renderer)
		{
			this.renderer = renderer;
		}

		/// <summary>Sends Navigating; a handler that cancels makes the finish report a cancelled navigation.</summary>
		public override void OnPageStarted(AWebView view, string url, Bitmap favicon)
		{
			if (renderer.Element == null || string.IsNullOrWhiteSpace(url) || url == AssetBaseUrl)
				return;
			var args = new WebNavigatingEventArgs(renderer.EventState, new UrlWebViewSource { Url = url }, url);
			renderer.ElementController.SendNavigating(args);
			navigationResult = args.Cancel ? WebNavigationResult.Cancel : WebNavigationResult.Success;
			base.OnPageStarted(view, url, favicon);
		}

		/// <summary>Shows the URL as the element's Source (without loading it again), sends Navigated and updates CanGoBack.</summary>
		public override void OnPageFinished(AWebView view, string url)
		{
			if (renderer.Element == null || url == AssetBaseUrl)
				return;
			var source = new UrlWebViewSource { Url = url };
			renderer.IgnoreSourceChanges = true;
			((IElementController)renderer.Element).SetValueFromRenderer(WebView.SourceProperty, source);
			renderer.IgnoreSourceChanges = false;
			renderer.ElementController.SendNavigated(new WebNavigatedEventArgs(renderer.EventState, source, url, navigationResult));
			renderer.UpdateCanGoBackForward();
			base.OnPageFinished(view, url);
		}
	}
}
