// Stand-in for android.app.Notification (built by NotificationCompat.Builder).
namespace Android.App
{
	public class Notification : Java.Lang.Object
	{
		internal Notification()
		{
		}
	}
}
