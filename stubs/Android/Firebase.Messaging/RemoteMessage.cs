// Stand-in for Firebase Cloud Messaging's message and its notification payload.
using System.Collections.Generic;

namespace Firebase.Messaging
{
	public sealed class RemoteMessage : Java.Lang.Object
	{
		internal Notification notification;

		internal RemoteMessage()
		{
		}

		public string From { get; internal set; }

		public IDictionary<string, string> Data { get; internal set; }

		public Notification GetNotification() => notification;

		public class Notification : Java.Lang.Object
		{
			internal Notification()
			{
			}

			public string Body { get; internal set; }

			public string Title { get; internal set; }
		}
	}
}
