// Stand-in for android.webkit.SslErrorHandler (a parameter type only).
namespace Android.Webkit
{
	public class SslErrorHandler : Java.Lang.Object
	{
		internal SslErrorHandler()
		{
		}
	}
}
