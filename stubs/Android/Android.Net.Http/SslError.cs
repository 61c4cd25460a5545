// Stand-in for android.net.http.SslError (only passed through).
namespace Android.Net.Http
{
	public class SslError : Java.Lang.Object
	{
	}
}
