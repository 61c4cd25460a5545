// Stand-in for android.app.NotificationChannel and its importance levels.
namespace Android.App
{
	public sealed class NotificationChannel : Java.Lang.Object
	{
		internal readonly string Id;
		internal readonly Java.Lang.ICharSequence Name;
		internal readonly NotificationImportance Importance;

		public NotificationChannel(string id, Java.Lang.ICharSequence name, NotificationImportance importance)
		{
			Id = id;
			Name = name;
			Importance = importance;
		}

		public string Description { get; set; }
	}

	/// <summary>
	/// This stub defines only High. Android also defines None, Min, Low, Default and Max, and High
	/// is 4 there too.
	/// </summary>
	public enum NotificationImportance
	{
		High = 4,
	}
}
