/*
 * Declares Scratch, whose constructor looks up a ListView's Android renderer and enables nested
 * scrolling on its native control.
 */
using AListViewRenderer = Xamarin.Forms.Platform.Android.ListViewRenderer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;



namespace DRABEZA.Mobile.Services.Impl.Android
{
    public class Scratch
    {
        public Scratch()
        {
        	ListView listView = null;
        	var renderer = listView.GetRenderer() as AListViewRenderer;
        	renderer.Control.NestedScrollingEnabled = true;
        }
    }
}
