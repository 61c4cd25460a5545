// Stand-in for Google Play services location entry points.
using Android.App;

namespace Android.Gms.Location
{
	public class LocationServices : Java.Lang.Object
	{
		LocationServices()
		{
		}

		public static SettingsClient GetSettingsClient(Activity activity) => new SettingsClient();
	}
}
