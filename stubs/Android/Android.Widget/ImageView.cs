// Stand-in for android.widget.ImageView (the native control of the Forms ImageRenderer).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public class ImageView : View
	{
		internal ImageView(Context context) : base(context)
		{
		}
	}
}
