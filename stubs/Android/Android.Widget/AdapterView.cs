// Stand-in for android.widget.AdapterView (a parameter type only).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public abstract class AdapterView : ViewGroup
	{
		internal AdapterView(Context context) : base(context)
		{
		}
	}
}
