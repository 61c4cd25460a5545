// Stand-in for Urban Airship's Logger: writes to the logcat.
namespace UrbanAirship
{
	public class Logger : Java.Lang.Object
	{
		internal Logger()
		{
		}

		public static void Info(string message, params Java.Lang.Object[] args) => Android.Util.Log.Info("UALib", message);
	}
}
