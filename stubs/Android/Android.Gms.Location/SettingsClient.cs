// Stand-in for Google Play services settings client: every settings check succeeds.
namespace Android.Gms.Location
{
	public class SettingsClient : Java.Lang.Object
	{
		internal SettingsClient()
		{
		}

		public Android.Gms.Tasks.Task CheckLocationSettings(LocationSettingsRequest locationSettingsRequest) => new Android.Gms.Tasks.Task.Completed(new LocationSettingsResponse());
	}
}
