namespace DRABEZA.Mobile.Inject.Api
{
	public static class EncryptedPreferencesStorageProvider
	{
		static global::Android.Content.Context context;

		/// <summary>
		/// Keeps the application context for the preferences store.
		/// </summary>
		public static void InitializeProvider(global::Android.Content.Context context)
		{
			EncryptedPreferencesStorageProvider.context = context;
		}
	}
}
