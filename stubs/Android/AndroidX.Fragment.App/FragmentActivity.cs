// Stand-in for androidx.fragment.app.FragmentActivity: an activity with a fragment manager.
namespace AndroidX.Fragment.App
{
	public class FragmentActivity : Android.App.Activity
	{
		FragmentManager fragmentManager;

		public FragmentManager SupportFragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager.Impl(this));
	}
}
