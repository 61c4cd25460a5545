// Stand-in for android.webkit.WebResourceRequest.
using Android.Runtime;

namespace Android.Webkit
{
	public interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }

		bool HasGesture { get; }

		bool IsForMainFrame { get; }
	}
}
