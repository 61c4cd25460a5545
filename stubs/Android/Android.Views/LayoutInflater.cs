// Stand-in for android.view.LayoutInflater (only passed through).
namespace Android.Views
{
	public abstract class LayoutInflater : Java.Lang.Object
	{
		internal LayoutInflater()
		{
		}
	}
}
