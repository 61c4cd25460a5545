// Stand-in for a Google Play services API exception the user can resolve.
using Android.App;

namespace Android.Gms.Common.Apis
{
	public class ResolvableApiException : ApiException
	{
		internal ResolvableApiException()
		{
		}

		public void StartResolutionForResult(Activity activity, int requestCode)
		{
		}
	}
}
