// Stand-in for Google Play services location settings requests and their builder.
namespace Android.Gms.Location
{
	public sealed class LocationSettingsRequest : Java.Lang.Object
	{
		LocationSettingsRequest()
		{
		}

		public sealed class Builder : Java.Lang.Object
		{
			public Builder AddLocationRequest(LocationRequest request) => this;

			public LocationSettingsRequest Build() => new LocationSettingsRequest();
		}
	}
}
