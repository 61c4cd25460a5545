// Stand-in for Urban Airship's push manager: its settings, and showing an incoming push.
using Android.App;
using UrbanAirship.Push.Notifications;

namespace UrbanAirship.Push
{
	public class PushManager : Java.Lang.Object
	{
		const string DefaultChannel = "com.urbanairship.default";
		int lastId = 999;

		internal PushManager()
		{
		}

		public bool UserNotificationsEnabled { get; set; }

		public bool PushEnabled { get; set; }

		public INotificationProvider NotificationProvider { get; set; }

		/// <summary>An incoming push: ignored unless push is enabled; shown (through the provider, on Airship's default channel)
		/// when user notifications are enabled too and it has an alert. Returns the posted id, else null.</summary>
		internal int? Deliver(string alert, string title)
		{
			if (!PushEnabled || !UserNotificationsEnabled || alert == null || !(NotificationProvider is AirshipNotificationProvider provider))
			{
				Logger.Info("Push not displayed: push " + PushEnabled + ", user notifications " + UserNotificationsEnabled + ", alert " + (alert != null));
				return null;
			}
			var context = Android.App.Application.Context;
			var manager = NotificationManager.FromContext(context);
			manager.CreateNotificationChannel(new NotificationChannel(DefaultChannel, new Java.Lang.String("Notifications"), (NotificationImportance)3)); // IMPORTANCE_DEFAULT
			var arguments = new NotificationArguments(System.Threading.Interlocked.Increment(ref lastId), DefaultChannel, alert, title);
			manager.Notify(arguments.Id, provider.Create(context, arguments));
			return arguments.Id;
		}
	}
}
