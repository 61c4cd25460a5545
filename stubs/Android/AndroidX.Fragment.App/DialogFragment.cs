// Stand-in for androidx.fragment.app.DialogFragment: Show (a posted transaction) creates the dialog, puts the fragment's view in it and shows it.
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace AndroidX.Fragment.App
{
	public class DialogFragment : Java.Lang.Object
	{
		internal Context Context;

		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return null;
		}

		public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			return new Dialog(Context);
		}

		/// <summary>Commits the fragment as Android does: on the main looper, after the caller returns.</summary>
		public void Show(FragmentManager manager, string tag)
		{
			Shadows.ShadowLooper.Post(() =>
			{
				Context = manager.Activity;
				var dialog = OnCreateDialog(null);
				var view = OnCreateView(null, null, null);
				if (view != null)
					dialog.SetContentView(view);
				dialog.Show();
			});
		}
	}
}
