// Stand-in for android.widget.PopupMenu: a menu of items anchored to a view; Show prints it as "[popup] ..." (Shadows.ShadowPopupMenu).
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	public class PopupMenu : Java.Lang.Object
	{
		internal readonly View Anchor;
		internal IOnMenuItemClickListener Listener;

		public PopupMenu(Context context, View anchor)
		{
			Anchor = anchor;
		}

		public IMenu Menu { get; } = new MenuBuilder();

		public void SetOnMenuItemClickListener(IOnMenuItemClickListener listener)
		{
			Listener = listener;
		}

		public void Show()
		{
			Shadows.ShadowPopupMenu.Shown(this);
		}

		public interface IOnMenuItemClickListener : IJavaObject
		{
			bool OnMenuItemClick(IMenuItem item);
		}
	}
}
