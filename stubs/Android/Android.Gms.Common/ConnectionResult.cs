// Stand-in for Google Play services connection result codes.
namespace Android.Gms.Common
{
	public sealed class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0;

		ConnectionResult()
		{
		}
	}
}
