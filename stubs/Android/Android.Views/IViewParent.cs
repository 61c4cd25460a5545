// Stand-in for android.view.ViewParent (ViewGroup implements it).
using Android.Runtime;

namespace Android.Views
{
	public interface IViewParent : IJavaObject
	{
		void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
	}
}
