// Stand-in for android.widget.Button.
using Android.Content;

namespace Android.Widget
{
	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
		}
	}
}
