// Stand-in for Urban Airship's action base class (the app's custom action is declared but never registered).
namespace UrbanAirship.Actions
{
	public abstract class Action : Java.Lang.Object
	{
		public abstract ActionResult Perform(ActionArguments arguments);

		public virtual bool AcceptsArguments(ActionArguments arguments) => true;
	}
}
