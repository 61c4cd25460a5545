namespace WebServicesInject
{
	public static class WebServices
	{
		/// <summary>
		/// Registers a web service in the app's container.
		/// </summary>
		public static void Assign<T>() where T : class, new()
		{
			DRABEZA.Mobile.Inject.Inject.Services.Assign<T>();
		}
	}
}
