// Stand-in for android.app.NotificationManager; its behaviour comes with the push issue.
using System;
using Android.Content;

namespace Android.App
{
	public class NotificationManager : Java.Lang.Object
	{
		internal NotificationManager()
		{
		}

		public static NotificationManager FromContext(Context context) => throw new NotImplementedException();

		public void CreateNotificationChannel(NotificationChannel channel) => throw new NotImplementedException();

		public void Notify(int id, Notification notification) => throw new NotImplementedException();
	}
}
