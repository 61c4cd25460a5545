// Stand-in for android.webkit.WebChromeClient.
namespace Android.Webkit
{
	public class WebChromeClient : Java.Lang.Object
	{
		public virtual void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback)
		{
		}
	}
}
