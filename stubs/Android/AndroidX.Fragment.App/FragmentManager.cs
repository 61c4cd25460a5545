// Stand-in for androidx.fragment.app.FragmentManager: the activity fragments are shown in.
namespace AndroidX.Fragment.App
{
	public abstract class FragmentManager : Java.Lang.Object
	{
		internal readonly FragmentActivity Activity;

		FragmentManager(FragmentActivity activity)
		{
			Activity = activity;
		}

		internal sealed class Impl : FragmentManager
		{
			internal Impl(FragmentActivity activity) : base(activity)
			{
			}
		}
	}
}
