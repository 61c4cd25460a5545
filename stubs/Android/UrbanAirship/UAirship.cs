// Stand-in for Urban Airship's UAirship: the flying instance with its channel, push manager and config.
namespace UrbanAirship
{
	public class UAirship : Java.Lang.Object
	{
		internal static UAirship shared;
		internal static bool takingOff;

		internal UAirship()
		{
		}

		/// <summary>The flying instance, null before take-off.</summary>
		public static UAirship Shared() => shared;

		public Channel.AirshipChannel Channel { get; internal set; }

		public Push.PushManager PushManager { get; internal set; }

		public AirshipConfigOptions AirshipConfigOptions { get; internal set; }
	}
}
