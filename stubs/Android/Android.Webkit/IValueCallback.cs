// Stand-in for android.webkit.ValueCallback.
using Android.Runtime;

namespace Android.Webkit
{
	public interface IValueCallback : IJavaObject
	{
		void OnReceiveValue(Java.Lang.Object value);
	}
}
