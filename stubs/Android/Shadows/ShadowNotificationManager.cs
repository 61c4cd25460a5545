// Shadow accessor for the notification manager: the channels and notifications the app posted, and the user's tap.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace Shadows
{
	public static class ShadowNotificationManager
	{
		static NotificationManager Manager => NotificationManager.Instance;

		/// <summary>The notifications shown now (one per id, a repost replaces), oldest first.</summary>
		public static IReadOnlyList<PostedNotification> Posted
		{
			get
			{
				lock (Manager)
					return Manager.Active.Select(p => new PostedNotification(p.Id, p.Notification)).ToList();
			}
		}

		/// <summary>The notification posted last, or null.</summary>
		public static PostedNotification Latest => Posted.LastOrDefault();

		/// <summary>The ids of the notification channels created.</summary>
		public static IReadOnlyList<string> Channels
		{
			get
			{
				lock (Manager)
					return Manager.Channels.Keys.ToList();
			}
		}

		/// <summary>The user taps the latest notification: its content intent is sent (an activity starts on the main looper).
		/// Returns it, or null when none is shown.</summary>
		public static PostedNotification Tap()
		{
			var latest = Latest;
			if (latest == null)
				return null;
			Console.WriteLine("[notification] tap #" + latest.Id);
			latest.notification.ContentIntent?.Send();
			return latest;
		}

		/// <summary>No channels, nothing shown (a fresh device).</summary>
		public static void Reset()
		{
			lock (Manager)
			{
				Manager.Active.Clear();
				Manager.Channels.Clear();
			}
		}

		public sealed class PostedNotification
		{
			internal readonly Notification notification;

			internal PostedNotification(int id, Notification notification)
			{
				Id = id;
				this.notification = notification;
			}

			public int Id { get; }
			public string Channel => notification.ChannelId;
			public string Title => notification.Title;
			public string Text => notification.Text;
			public string Category => notification.Category;
			public int SmallIcon => notification.SmallIcon;
			public int? Color => notification.Color;
			/// <summary>The intent a tap sends, or null.</summary>
			public Intent ContentIntent => notification.ContentIntent?.Intent;
		}
	}
}
