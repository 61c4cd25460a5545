using System;
using System.Threading.Tasks;

namespace DRABEZA.Mobile.Services.Notifications
{
	/// <summary>
	/// The app's log of received notifications and the channel tag hooks the platform fills in.
	/// </summary>
	public interface INotificationsLogProvider
	{
		Action<string> OptInChannel { get; set; }
		Action<string> OptOutChannel { get; set; }
		Func<string, bool> HasOptInChannel { get; set; }
		Task AddNotificationAsync(string title, string text, string tag, string tagGroup);
	}

	public interface INotificationResponseHook
	{
		void DidRespondToNotification();
	}
}
