// Stand-in for Xamarin.Forms.Platform.Android.FormsWebViewClient: the web view client of a WebViewRenderer.
namespace Xamarin.Forms.Platform.Android
{
	public class FormsWebViewClient : global::Android.Webkit.WebViewClient
	{
		internal readonly WebViewRenderer Renderer;

		public FormsWebViewClient(WebViewRenderer renderer)
		{
			Renderer = renderer;
		}
	}
}
