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
        	var aView = listView.GetRenderer() as AListViewRenderer;
        	aView.Control.NestedScrollingEnabled = true;
        }
    }
}
