// Shadow accessor for view groups: what Android keeps private about touch handling.
using Android.Views;

namespace Shadows
{
	public static class ShadowViewGroup
	{
		/// <summary>Whether a child last asked this group not to intercept touches (IViewParent.RequestDisallowInterceptTouchEvent).</summary>
		public static bool DisallowInterceptTouchEvent(ViewGroup group) => group.DisallowIntercept;
	}
}
