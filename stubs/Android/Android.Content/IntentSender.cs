// Stand-in for android.content.IntentSender (only its exception is caught).
namespace Android.Content
{
	public sealed class IntentSender : Java.Lang.Object
	{
		IntentSender()
		{
		}

		public class SendIntentException : Java.Lang.Exception
		{
		}
	}
}
