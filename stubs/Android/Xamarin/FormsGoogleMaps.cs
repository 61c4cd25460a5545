// Stand-in for Xamarin.Forms.GoogleMaps' Android init (nothing to set up here; remembers the call).
using Android.App;
using Android.OS;
using Xamarin.Forms.GoogleMaps.Android;

namespace Xamarin
{
	public static class FormsGoogleMaps
	{
		internal static bool IsInitialized;

		public static void Init(Activity activity, Bundle bundle, PlatformConfig config = null)
		{
			IsInitialized = true;
		}
	}
}
