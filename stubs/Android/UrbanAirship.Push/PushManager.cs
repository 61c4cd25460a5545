// Stand-in for Urban Airship's push manager settings.
using UrbanAirship.Push.Notifications;

namespace UrbanAirship.Push
{
	public class PushManager : Java.Lang.Object
	{
		internal PushManager()
		{
		}

		public bool UserNotificationsEnabled { get; set; }

		public bool PushEnabled { get; set; }

		public INotificationProvider NotificationProvider { get; set; }
	}
}
