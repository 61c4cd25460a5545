// Stand-in for Urban Airship's notification arguments: the id, channel and push a notification is built for.
namespace UrbanAirship.Push.Notifications
{
	public class NotificationArguments : Java.Lang.Object
	{
		internal readonly int Id;
		internal readonly string ChannelId, Alert, Title;

		internal NotificationArguments(int id, string channelId, string alert, string title)
		{
			Id = id;
			ChannelId = channelId;
			Alert = alert;
			Title = title;
		}
	}
}
