// Stand-in for Firebase Cloud Messaging's service; delivery comes with the push issue.
namespace Firebase.Messaging
{
	public class FirebaseMessagingService : Android.App.Service
	{
		public virtual void OnNewToken(string token)
		{
		}

		public virtual void OnMessageReceived(RemoteMessage message)
		{
		}
	}
}
