using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Services.Notifications;

namespace DRABEZA.Mobile.Services.Impl.Shared.Notifications {
	/// <summary>
	/// Called once the app was opened from a notification; the page it would lead to is not in this code, so it only logs.
	/// </summary>
	public class NotificationResponseHook : INotificationResponseHook {
		public void DidRespondToNotification() {
			this.InjectService<ILog>().log("The app was opened from a notification.");
		}
	}
}
