// Stand-in for Urban Airship's action arguments.
namespace UrbanAirship.Actions
{
	public class ActionArguments : Java.Lang.Object
	{
		internal ActionArguments(ActionValue value)
		{
			Value = value;
		}

		public ActionValue Value { get; }
	}
}
