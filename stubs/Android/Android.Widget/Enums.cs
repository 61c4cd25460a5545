// Stand-in for the android.widget enums the app uses (values as Android defines them).
namespace Android.Widget
{
	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1,
	}

	public enum ToastLength
	{
		Long = 1,
	}
}
