namespace DRABEZA.Mobile.Inject.Shared.Essential
{
	public static class SharedEssentialInject
	{
		static bool hasInjected = false;

		/// <summary>
		/// Registers the shared essential services once per process; repeat calls do nothing.
		/// </summary>
		public static void Init()
		{
			if (!hasInjected)
			{
				hasInjected = true;
				Inject.Services.Assign<DRABEZA.Mobile.Services.Impl.Shared.LogFormatter.LogFormatter>();
			}
		}
	}
}
