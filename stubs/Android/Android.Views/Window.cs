// Stand-in for android.view.Window: keeps the flags added to it.
namespace Android.Views
{
	public abstract class Window : Java.Lang.Object
	{
		internal WindowManagerFlags Flags;

		public virtual void AddFlags(WindowManagerFlags flags)
		{
			Flags |= flags;
		}
	}

	/// <summary>The window an activity gets (Android's own implementation class).</summary>
	internal sealed class PhoneWindow : Window
	{
	}
}
