/*
 * Contract for a component told when a BrowserView element changes, receiving the old and new
 * elements.
 */
using Xamarin.Forms.Platform.Android;

using Android.Webkit;
using Android.Runtime;
using Android.Graphics;
using Android.Widget;
using Android.Content;

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
    public interface ISubrenderer
    {
        void OnSubElementChanged(ElementChangedEventArgs<UI.BrowserView.BrowserView> e);
    }
}
