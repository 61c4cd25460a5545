// Stand-in for androidx.appcompat.app.AppCompatDialogFragment.
namespace AndroidX.AppCompat.App
{
	public class AppCompatDialogFragment : AndroidX.Fragment.App.DialogFragment
	{
	}
}
