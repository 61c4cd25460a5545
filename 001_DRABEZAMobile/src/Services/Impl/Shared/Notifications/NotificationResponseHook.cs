using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Services.Notifications;

namespace DRABEZA.Mobile.Services.Impl.Shared.Notifications {
	/// <summary>
	/// Called once the app was opened from a notification: logs that it was.
	/// </summary>
	public class NotificationResponseHook : INotificationResponseHook {
		public void DidRespondToNotification() {
			this.InjectService<ILog>().log("The app was opened from a notification.");
		}
	}
}
