using System;
using System.IO;
using System.Threading.Tasks;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.LocalFiles;
using DRABEZA.Mobile.Services.Notifications;
using Newtonsoft.Json;

namespace DRABEZA.Mobile.Services.Impl.Shared.Notifications {
	/// <summary>
	/// Keeps received notifications in a file of the app's local files, one JSON object a line.
	/// The channel hooks are filled in by the platform.
	/// </summary>
	public class NotificationsLogProvider : INotificationsLogProvider {
		static readonly object fileLock = new object();

		public Action<string> OptInChannel { get; set; }
		public Action<string> OptOutChannel { get; set; }
		public Func<string, bool> HasOptInChannel { get; set; }

		public Task AddNotificationAsync(string title, string text, string tag, string tagGroup) {
			return Task.Run(async () => {
				var line = JsonConvert.SerializeObject(new { Received = DateTime.UtcNow, Title = title, Text = text, Tag = tag, TagGroup = tagGroup });
				// The local files have no root before the app has a context (a push can come while only the Application runs).
				var files = this.InjectService<ILocalFilesInfo>();
				await ((IContextInitializer)files).WaitForInitializationAsync();
				var path = files.GetLocalFilePath("notifications.log");
				lock (fileLock) {
					File.AppendAllText(path, line + "\n");
				}
			});
		}
	}
}
