namespace DRABEZA.Mobile.Inject.Web.Cached.Shared
{
	public class Inject
	{
		/// <summary>
		/// This code has no cached web services to register.
		/// </summary>
		public static void Init()
		{
		}
	}
}
