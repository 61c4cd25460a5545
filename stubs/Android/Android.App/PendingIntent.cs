// Stand-in for android.app.PendingIntent: an intent the system sends later on the app's behalf (a notification's content intent).
using Android.Content;

namespace Android.App
{
	public sealed class PendingIntent : Java.Lang.Object
	{
		internal readonly Intent Intent;

		PendingIntent(Intent intent)
		{
			Intent = intent;
		}

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);

		/// <summary>Starts the intent's activity as the system does on a tap (posted to the main looper).</summary>
		internal void Send() => Shadows.ShadowContextImpl.Instance.StartActivity(Intent);
	}

	[System.Flags]
	public enum PendingIntentFlags
	{
	}
}
