/*
 * Turns nested scrolling on or off for a Xamarin Forms ListView by reaching the native list
 * control behind its Android renderer.
 */
using Android.Views;
using DRABEZA.Mobile.Services.NestedScrollingToggler;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AListViewRenderer = Xamarin.Forms.Platform.Android.ListViewRenderer;

namespace DRABEZA.Mobile.Services.Impl.Android.NestedScrollingToggler
{
    public class NestedScrollingToggler : INestedScrollingToggler
    {
        public NestedScrollingToggler()
        {
        }

        public void ToggleNestedScrollingForListView(ListView listview, bool allowNestedScrolling)
        {
            // The list view must already have an Android ListViewRenderer; otherwise renderer is
            // null and the next line throws.
            var renderer = listview.GetRenderer() as AListViewRenderer;
            renderer.Control.NestedScrollingEnabled = allowNestedScrolling;
        }
    }
}
