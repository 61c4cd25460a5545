/*
 * Contract for a renderer that is given a parent FrameLayout and exposes it alongside its
 * BrowserView element.
 */
using Xamarin.Forms.Platform.Android;

using Android.Webkit;
using Android.Runtime;
using Android.Graphics;
using Android.Widget;


namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
    public interface IParentRenderer
    {
        void SetParentNativeView(FrameLayout layout);
        FrameLayout ParentControl { get; }
        UI.BrowserView.BrowserView ParentBrowserView { get; }
    }
}
