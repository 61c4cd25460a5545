// Stand-in for Xamarin.Forms.Platform.Android.ListViewRenderer: a ListView control.
using Android.Content;
using AListView = Android.Widget.ListView;

namespace Xamarin.Forms.Platform.Android
{
	public class ListViewRenderer : ViewRenderer<ListView, AListView>
	{
		public ListViewRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<ListView> e)
		{
			base.OnElementChanged(e);
			// No adapter is set here, so the list's items never appear.
			if (e.NewElement != null && Control == null)
				SetNativeControl(new AListView(Context));
		}
	}
}
