/*
 * Renders one-off browser views by reusing the WebView subrenderer with a different WebViewClient,
 * so that links the user taps leave the app. CreateNativeViewCore takes the base FrameLayout and
 * replaces the client on its child 0, keeping the base settings and chrome client. User-started
 * main-frame navigations go to the system launcher, and the WebView cancels its own load of them.
 */
using System;
using System.Net.Http;
using Android.Content;
using Android.Graphics;
using Android.Webkit;
using DRABEZA.Mobile.UI.BrowserView;
using DRABEZA.Mobile.UI.Impl.Android.BrowserView;

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
    public class AndroidOneOffBrowersViewWebviewSubrenderer : AndroidBrowersViewWebviewSubrenderer, ILogger
    {
        public AndroidOneOffBrowersViewWebviewSubrenderer(Context context, IParentRenderer pRender) : base(context, pRender)
        {
        }
        protected override global::Android.Widget.FrameLayout CreateNativeViewCore()
        {
            global::Android.Widget.FrameLayout ret = base.CreateNativeViewCore();
            // Relies on the base layout keeping the WebView as child 0.
            WebView webView = ret.GetChildAt(0) as WebView;

            webView.SetWebViewClient(new LoadingStatusClientOneOff(this));

            return ret;
        }
        private class LoadingStatusClientOneOff : AndroidBrowersViewWebviewSubrenderer.LoadingStatusClient
        {
            public LoadingStatusClientOneOff(AndroidBrowersViewWebviewSubrenderer androidBrowersViewWebviewSubrenderer) : base(androidBrowersViewWebviewSubrenderer)
            {

            }

            [Obsolete]
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                // Legacy overload: every URL is handed to Device.OpenUri, and returning true
                // cancels it in the WebView.
                Xamarin.Forms.Device.OpenUri(new Uri(url));
                return true;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                
                // Only main-frame requests with a user gesture leave the app; redirects,
                // script-driven navigations and subframe loads stay in the WebView. The OpenAsync
                // task is not awaited.
                if (request.HasGesture && request.IsForMainFrame)
                {
                    Xamarin.Essentials.Launcher.OpenAsync(request.Url.ToString());
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        private class WebChromeClientForLocationOneOff : AndroidBrowersViewWebviewSubrenderer.WebChromeClientForLocation
        {
            public WebChromeClientForLocationOneOff(WebView parent, ILogger logger) : base(parent, logger)
            {

            }
        }
    }
}
