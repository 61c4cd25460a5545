// Stand-in for Xamarin.Forms.Platform.Android.WebViewRenderer: an Android WebView control (loading the Source is not written yet).
using Android.Content;
using AWebView = Android.Webkit.WebView;

namespace Xamarin.Forms.Platform.Android
{
	public class WebViewRenderer : ViewRenderer<WebView, AWebView>
	{
		public WebViewRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement != null && Control == null)
				SetNativeControl(new AWebView(Context));
		}
	}
}
