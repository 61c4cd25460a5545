// Stand-in for android.widget.Button; PerformClick (android.view.View's) acts as the user's tap.
using Android.Content;

namespace Android.Widget
{
	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
		}

		/// <summary>Calls the click listener; true when there was one.</summary>
		public virtual bool PerformClick()
		{
			ClickListener?.OnClick(this);
			return ClickListener != null;
		}
	}
}
