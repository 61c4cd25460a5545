// Stand-in for Urban Airship's action value.
using UrbanAirship.Json;

namespace UrbanAirship.Actions
{
	public class ActionValue : Java.Lang.Object
	{
		readonly JsonValue json;

		internal ActionValue(JsonValue json)
		{
			this.json = json;
		}

		public JsonValue ToJsonValue() => json;
	}
}
