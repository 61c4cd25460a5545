// Stand-in for android.widget.FrameLayout.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context)
		{
		}
	}
}
