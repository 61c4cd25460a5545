// Stand-in for Urban Airship's JSON value: prints as its JSON text.
namespace UrbanAirship.Json
{
	public class JsonValue : Java.Lang.Object
	{
		readonly string json;

		internal JsonValue(string json)
		{
			this.json = json;
		}

		public override string ToString() => json;
	}
}
