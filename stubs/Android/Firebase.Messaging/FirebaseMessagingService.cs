// Stand-in for Firebase Cloud Messaging's service; the host delivers messages and new tokens to it (Shadows.ShadowFirebase).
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
