// Stand-in for Xamarin.Forms.Platform.Android.WebViewRenderer: an Android WebView loading the element's Source and answering its back/reload/script requests.
using System;
using System.ComponentModel;
using Xamarin.Forms.Internals;
using Android.Content;
using AWebView = Android.Webkit.WebView;

namespace Xamarin.Forms.Platform.Android
{
	public class WebViewRenderer : ViewRenderer<WebView, AWebView>, IWebViewDelegate
	{
		internal WebNavigationEvent EventState = WebNavigationEvent.NewPage;
		internal bool IgnoreSourceChanges;

		public WebViewRenderer(Context context) : base(context)
		{
		}

		internal IWebViewController ElementController => Element;

		public void LoadHtml(string html, string baseUrl)
		{
			EventState = WebNavigationEvent.NewPage;
			// This stub ignores baseUrl, where Forms passes it to LoadDataWithBaseURL so that
			// relative links in the HTML resolve against it.
			Control.LoadData(html, "text/html", "UTF-8");
		}

		public void LoadUrl(string url)
		{
			EventState = WebNavigationEvent.NewPage;
			Control.LoadUrl(url);
		}

		protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
			{
				var webView = new AWebView(Context);
				webView.Settings.JavaScriptEnabled = true;
				webView.Settings.DomStorageEnabled = true;
				webView.SetWebViewClient(new FormsWebViewClient(this));
				webView.SetWebChromeClient(new FormsWebChromeClient());
				SetNativeControl(webView);
			}
			if (e.OldElement is IWebViewController old)
			{
				old.EvalRequested -= OnEvalRequested;
				old.GoBackRequested -= OnGoBackRequested;
				old.ReloadRequested -= OnReloadRequested;
			}
			if (e.NewElement is IWebViewController controller)
			{
				controller.EvalRequested += OnEvalRequested;
				controller.GoBackRequested += OnGoBackRequested;
				controller.ReloadRequested += OnReloadRequested;
				Load();
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == WebView.SourceProperty.PropertyName && !IgnoreSourceChanges)
				Load();
		}

		void Load()
		{
			Element.Source?.Load(this);
			UpdateCanGoBackForward();
		}

		internal void UpdateCanGoBackForward()
		{
			// This stub sets only CanGoBack, where the Forms renderer also sets CanGoForward from
			// the web view.
			if (Element != null)
				ElementController.CanGoBack = Control.CanGoBack();
		}

		void OnEvalRequested(object sender, EvalRequested e)
		{
			Control.EvaluateJavascript(e.Script, null);
		}

		void OnGoBackRequested(object sender, EventArgs e)
		{
			if (Control.CanGoBack())
			{
				EventState = WebNavigationEvent.Back;
				Control.GoBack();
			}
			UpdateCanGoBackForward();
		}

		void OnReloadRequested(object sender, EventArgs e)
		{
			EventState = WebNavigationEvent.Refresh;
			Control.Reload();
		}
	}
}
