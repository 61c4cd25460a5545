// Stand-in for Xamarin.Forms.Maps' Android init (nothing to set up here; remembers the call).
using Android.App;
using Android.OS;

namespace Xamarin
{
	public static class FormsMaps
	{
		internal static bool IsInitialized;

		public static void Init(Activity activity, Bundle bundle)
		{
			IsInitialized = true;
		}
	}
}
