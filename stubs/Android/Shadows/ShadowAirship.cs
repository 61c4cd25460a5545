// Shadow accessor for Urban Airship: the autopilot that took off, its config, incoming pushes, and landing for a fresh take-off.
using System.Collections.Generic;
using UrbanAirship;

namespace Shadows
{
	public static class ShadowAirship
	{
		/// <summary>The autopilot the last take-off created (null before).</summary>
		public static Autopilot Autopilot { get; internal set; }

		/// <summary>The flying instance's config properties (null before take-off).</summary>
		public static IReadOnlyDictionary<string, string> Config => UAirship.Shared()?.AirshipConfigOptions.Properties;

		/// <summary>A push arriving through Airship (an alert and an optional title); returns the notification posted, else null.</summary>
		public static ShadowNotificationManager.PostedNotification Push(string alert, string title = null)
		{
			var id = UAirship.Shared()?.PushManager.Deliver(alert, title);
			return id == null ? null : ShadowNotificationManager.Latest;
		}

		/// <summary>Lands Airship: Shared() is null again and the next AutomaticTakeOff takes off anew.</summary>
		public static void Reset()
		{
			lock (typeof(UAirship))
			{
				UAirship.shared = null;
				UAirship.takingOff = false;
				Autopilot = null;
			}
		}
	}
}
