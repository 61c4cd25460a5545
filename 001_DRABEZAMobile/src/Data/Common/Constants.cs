using System.Threading.Tasks;

namespace DRABEZA.Mobile.Data.Common
{
	public static class Constants
	{
		/// <summary>
		/// Request code of the web map's location permission request.
		/// </summary>
		public const int WEB_MAP_LOCATION_REQUESTED = 1002;

		public static class Async
		{
			/// <summary>
			/// How long the services wait between checks while they poll for a state.
			/// </summary>
			public static Task<int> GetTimerRefreshIntervalMillisecondsAsync() => Task.FromResult(100);

			/// <summary>
			/// Links under this prefix belong to the sign-in flow and load in place.
			/// </summary>
			public static Task<string> GetDrabezaLoginUrlPrefixAsync() => Task.FromResult("https://login.drabeza.edu/");

			/// <summary>
			/// The online document viewer; the form-encoded document address goes after it.
			/// </summary>
			public static Task<string> GetGoogleDrivePDFReaderURLAsync() => Task.FromResult("https://drive.google.com/viewerng/viewer?embedded=true&url=");
		}
	}
}
