// Stand-in for Urban Airship's action result.
namespace UrbanAirship.Actions
{
	public class ActionResult : Java.Lang.Object
	{
		ActionResult()
		{
		}

		public static ActionResult NewEmptyResult() => new ActionResult();
	}
}
