// Stand-in for android.app.NotificationManager: the system's channels and posted notifications (read through Shadows.ShadowNotificationManager).
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Content.Res;
using Shadows;

namespace Android.App
{
	public class NotificationManager : Java.Lang.Object
	{
		internal static readonly NotificationManager Instance = new NotificationManager();
		internal readonly Dictionary<string, NotificationChannel> Channels = new Dictionary<string, NotificationChannel>();
		/// <summary>Notifications shown now (one per id), oldest first.</summary>
		internal readonly List<(int Id, Notification Notification)> Active = new List<(int, Notification)>();

		NotificationManager()
		{
		}

		public static NotificationManager FromContext(Context context) => Instance;

		/// <summary>Registers the channel; one with the same id is kept as it was (as Android keeps its importance).</summary>
		public void CreateNotificationChannel(NotificationChannel channel)
		{
			lock (this)
				if (!Channels.ContainsKey(channel.Id))
					Channels[channel.Id] = channel;
		}

		/// <summary>Posts (or replaces) notification id; its small icon must be an app drawable and its channel must exist.</summary>
		public void Notify(int id, Notification notification)
		{
			var icon = ShadowApplication.ResourceFile(notification.SmallIcon);
			if (icon == null || Path.GetFileName(Path.GetDirectoryName(icon)) != "drawable")
				throw new Resources.NotFoundException("Resource ID #0x" + notification.SmallIcon.ToString("x"));
			lock (this)
			{
				if (notification.ChannelId == null || !Channels.ContainsKey(notification.ChannelId))
				{
					ShadowLog.Write('E', "NotificationService", "No Channel found for pkg=" + ShadowContextImpl.Instance.PackageName + ", channelId=" + notification.ChannelId + ", id=" + id);
					return;
				}
				Active.RemoveAll(posted => posted.Id == id);
				Active.Add((id, notification));
			}
			System.Console.WriteLine("[notification] #" + id + " " + notification.Title + ": " + notification.Text + " (channel " + notification.ChannelId + ", category " + notification.Category + ")");
		}
	}
}
