// Stand-in for android.webkit.WebView: its settings and clients; loading is not written yet (no-ops).
using Android.Content;
using Android.Widget;

namespace Android.Webkit
{
	public class WebView : AbsoluteLayout
	{
		internal WebViewClient Client;
		internal WebChromeClient ChromeClient;

		public WebView(Context context) : base(context)
		{
		}

		public virtual WebSettings Settings { get; } = new WebViewSettings();

		public virtual int ContentHeight => 0;

		public virtual void SetWebViewClient(WebViewClient client)
		{
			Client = client;
		}

		public virtual void SetWebChromeClient(WebChromeClient client)
		{
			ChromeClient = client;
		}

		public virtual void EvaluateJavascript(string script, IValueCallback resultCallback)
		{
		}

		public virtual void LoadUrl(string url)
		{
		}

		public virtual void LoadData(string data, string mimeType, string encoding)
		{
		}

		public virtual bool CanGoBack()
		{
			return false;
		}

		public virtual void GoBack()
		{
		}

		public virtual void Reload()
		{
		}
	}
}
