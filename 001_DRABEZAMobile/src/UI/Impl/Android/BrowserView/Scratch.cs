/*
 * Reaches the native Android WebView behind a BrowserView through its Xamarin.Forms renderer,
 * casts it, and reads the WebView's ContentHeight.
 */
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.UI.BrowserView;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using webView = Android.Webkit.WebView;

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
    public class Scratch
    {
        public Scratch()
        {
            DRABEZA.Mobile.UI.BrowserView.BrowserView bv = null;
            IVisualElementRenderer rend = bv.GetRenderer();

            webView wv = rend.View as webView;


            int height = wv.ContentHeight;
        }
    }
}
