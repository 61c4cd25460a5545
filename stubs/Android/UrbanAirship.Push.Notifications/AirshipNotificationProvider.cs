// Stand-in for Urban Airship's default notification provider; building a push into a notification comes with the push issue.
using System;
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

		protected virtual NotificationCompat.Builder OnExtendBuilder(Context context, NotificationCompat.Builder builder, NotificationArguments arguments) => builder;
	}
}
