// Stand-in for Google Play services location settings response.
namespace Android.Gms.Location
{
	public class LocationSettingsResponse : Java.Lang.Object
	{
		internal LocationSettingsResponse()
		{
		}
	}
}
