/*
 * Declares a WebViewClient subclass that keeps all base WebViewClient behavior.
 */
using Android.Webkit;

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
	class AndroidBrowserViewRendererWebviewClient : WebViewClient
	{}
}
