// Stand-in for Google Play services availability: the services are present.
using Android.Content;

namespace Android.Gms.Common
{
	public class GoogleApiAvailability : Java.Lang.Object
	{
		GoogleApiAvailability()
		{
		}

		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

		/// <summary>
		/// This stub always reports Success, whereas Google Play services checks the device and can
		/// return error codes.
		/// </summary>
		public virtual int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;

		public bool IsUserResolvableError(int errorCode) => false;

		public string GetErrorString(int errorCode) => errorCode == ConnectionResult.Success ? "SUCCESS" : "UNKNOWN_ERROR_CODE(" + errorCode + ")";
	}
}
