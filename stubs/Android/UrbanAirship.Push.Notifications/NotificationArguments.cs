// Stand-in for Urban Airship's notification arguments (only passed through).
namespace UrbanAirship.Push.Notifications
{
	public class NotificationArguments : Java.Lang.Object
	{
		internal NotificationArguments()
		{
		}
	}
}
