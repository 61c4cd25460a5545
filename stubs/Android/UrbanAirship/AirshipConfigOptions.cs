// Stand-in for Urban Airship's config options and their builder; reading the properties asset comes with the push issue.
using System;
using Android.Content;

namespace UrbanAirship
{
	public class AirshipConfigOptions : Java.Lang.Object
	{
		internal AirshipConfigOptions()
		{
		}

		public sealed class Builder : Java.Lang.Object
		{
			public Builder ApplyProperties(Context context, string propertiesFile) => throw new NotImplementedException();

			public AirshipConfigOptions Build() => new AirshipConfigOptions();
		}
	}
}
