// Stand-in for android.widget.AbsoluteLayout (the base of WebView).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public class AbsoluteLayout : ViewGroup
	{
		internal AbsoluteLayout(Context context) : base(context)
		{
		}
	}
}
