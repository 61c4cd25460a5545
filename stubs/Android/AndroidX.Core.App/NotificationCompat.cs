// Stand-in for androidx.core.app.NotificationCompat.Builder: collects what the notification shows and builds it.
using Android.App;
using Android.Content;

namespace AndroidX.Core.App
{
	public class NotificationCompat : Java.Lang.Object
	{
		public class Builder : Java.Lang.Object
		{
			readonly Notification notification = new Notification();

			public Builder(Context context, string channelId)
			{
				notification.ChannelId = channelId;
			}

			public virtual Builder SetSmallIcon(int icon) => Set(() => notification.SmallIcon = icon);

			public virtual Builder SetContentTitle(string title) => Set(() => notification.Title = title);

			public virtual Builder SetContentText(string text) => Set(() => notification.Text = text);

			public virtual Builder SetCategory(string category) => Set(() => notification.Category = category);

			public virtual Builder SetContentIntent(PendingIntent intent) => Set(() => notification.ContentIntent = intent);

			public virtual Builder SetChannelId(string channelId) => Set(() => notification.ChannelId = channelId);

			public virtual Builder SetColor(int argb) => Set(() => notification.Color = argb);

			public virtual Notification Build() => notification.Copy();

			Builder Set(System.Action set)
			{
				set();
				return this;
			}
		}
	}
}
