// Stand-in for androidx.core.app.NotificationCompat.Builder; its behaviour comes with the push issue.
using System;
using Android.App;
using Android.Content;

namespace AndroidX.Core.App
{
	public class NotificationCompat : Java.Lang.Object
	{
		public class Builder : Java.Lang.Object
		{
			public Builder(Context context, string channelId)
			{
			}

			public virtual Builder SetSmallIcon(int icon) => throw new NotImplementedException();

			public virtual Builder SetContentTitle(string title) => throw new NotImplementedException();

			public virtual Builder SetContentText(string text) => throw new NotImplementedException();

			public virtual Builder SetCategory(string category) => throw new NotImplementedException();

			public virtual Builder SetContentIntent(PendingIntent intent) => throw new NotImplementedException();

			public virtual Builder SetChannelId(string channelId) => throw new NotImplementedException();

			public virtual Builder SetColor(int argb) => throw new NotImplementedException();

			public virtual Notification Build() => throw new NotImplementedException();
		}
	}
}
