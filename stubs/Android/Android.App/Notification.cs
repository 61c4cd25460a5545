// Stand-in for android.app.Notification (built by NotificationCompat.Builder): what it shows and what tapping it sends.
namespace Android.App
{
	public class Notification : Java.Lang.Object
	{
		internal string ChannelId, Title, Text, Category;
		internal int SmallIcon;
		internal int? Color;
		internal PendingIntent ContentIntent;

		internal Notification()
		{
		}

		internal Notification Copy() => (Notification)MemberwiseClone();
	}
}
