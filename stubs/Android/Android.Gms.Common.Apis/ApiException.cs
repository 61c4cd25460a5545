// Stand-in for Google Play services API exceptions.
namespace Android.Gms.Common.Apis
{
	public class ApiException : Java.Lang.Exception
	{
		internal ApiException()
		{
		}
	}
}
