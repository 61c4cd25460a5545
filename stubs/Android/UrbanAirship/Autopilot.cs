// Stand-in for Urban Airship's Autopilot; take-off comes with the push issue.
using Android.Content;

namespace UrbanAirship
{
	public class Autopilot : Java.Lang.Object
	{
		public static void AutomaticTakeOff(Context context)
		{
		}

		public virtual void OnAirshipReady(UAirship airship)
		{
		}

		public virtual AirshipConfigOptions CreateAirshipConfigOptions(Context context) => null;
	}
}
