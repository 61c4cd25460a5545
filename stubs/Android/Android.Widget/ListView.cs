// Stand-in for android.widget.ListView (the native control of the Forms ListViewRenderer).
using Android.Content;

namespace Android.Widget
{
	public class ListView : AdapterView
	{
		internal ListView(Context context) : base(context)
		{
		}
	}
}
