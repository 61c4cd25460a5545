// Stand-in for Urban Airship's default notification provider: builds a push into a notification, letting subclasses extend the builder.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using AndroidX.Core.App;

namespace UrbanAirship.Push.Notifications
{
	public class AirshipNotificationProvider : Java.Lang.Object, INotificationProvider
	{
		public AirshipNotificationProvider(Context context, AirshipConfigOptions configOptions)
		{
		}

		protected AirshipNotificationProvider(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>Title (default: the app's label) and alert, then OnExtendBuilder, then Build. The small icon is left to OnExtendBuilder.</summary>
		internal Notification Create(Context context, NotificationArguments arguments)
		{
			var label = Shadows.ShadowApplication.Manifest["application"].GetAttribute("label", "http://schemas.android.com/apk/res/android");
			var builder = new NotificationCompat.Builder(context, arguments.ChannelId)
				.SetContentTitle(arguments.Title ?? label)
				.SetContentText(arguments.Alert);
			return OnExtendBuilder(context, builder, arguments).Build();
		}

		protected virtual NotificationCompat.Builder OnExtendBuilder(Context context, NotificationCompat.Builder builder, NotificationArguments arguments) => builder;
	}
}
