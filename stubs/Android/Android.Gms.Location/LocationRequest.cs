// Stand-in for Google Play services location requests.
namespace Android.Gms.Location
{
	public sealed class LocationRequest : Java.Lang.Object
	{
		public const int PriorityHighAccuracy = 100;

		LocationRequest()
		{
		}

		public static LocationRequest Create() => new LocationRequest();

		/// <summary>
		/// These setters ignore their values, whereas Google Play services stores them on the
		/// request.
		/// </summary>
		public LocationRequest SetInterval(long millis) => this;

		public LocationRequest SetFastestInterval(long millis) => this;

		public LocationRequest SetPriority(int priority) => this;
	}
}
