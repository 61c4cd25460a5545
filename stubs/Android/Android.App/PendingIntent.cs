// Stand-in for android.app.PendingIntent; its behaviour comes with the push issue.
using System;
using Android.Content;

namespace Android.App
{
	public sealed class PendingIntent : Java.Lang.Object
	{
		internal PendingIntent()
		{
		}

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => throw new NotImplementedException();
	}

	[Flags]
	public enum PendingIntentFlags
	{
	}
}
