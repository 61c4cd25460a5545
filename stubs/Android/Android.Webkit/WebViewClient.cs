// Stand-in for android.webkit.WebViewClient: the page callbacks, with Android's defaults.
using System;
using Android.Graphics;
using Android.Net.Http;

namespace Android.Webkit
{
	public class WebViewClient : Java.Lang.Object
	{
		/// <summary>
		/// Empty here, unlike Android's default, which cancels the load through the handler.
		/// </summary>
		public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
		{
		}

		public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
		{
		}

		public virtual void OnPageFinished(WebView view, string url)
		{
		}

		public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
		{
			return ShouldOverrideUrlLoading(view, request.Url.ToString());
		}

		[Obsolete("deprecated")]
		public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
		{
			return false;
		}
	}
}
