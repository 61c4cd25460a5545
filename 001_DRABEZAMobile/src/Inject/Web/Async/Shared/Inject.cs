namespace DRABEZA.Mobile.Inject.Web.Async.Shared
{
	public class Inject
	{
		/// <summary>
		/// This code has no async web services to register.
		/// </summary>
		public static void Init()
		{
		}
	}
}
