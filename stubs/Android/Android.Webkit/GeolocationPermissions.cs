// Stand-in for android.webkit.GeolocationPermissions and its Callback.
using Android.Runtime;

namespace Android.Webkit
{
	public class GeolocationPermissions : Java.Lang.Object
	{
		internal GeolocationPermissions()
		{
		}

		public interface ICallback : IJavaObject
		{
			void Invoke(string origin, bool allow, bool retain);
		}
	}
}
