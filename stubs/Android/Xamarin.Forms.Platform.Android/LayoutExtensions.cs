// Stand-in for Xamarin.Forms.Platform.Android.LayoutExtensions.
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
	public static class LayoutExtensions
	{
		/// <summary>
		/// Xamarin.Forms adds optional measure and layout delegates.
		/// </summary>
		public static View ToView(this AView view)
		{
			return new NativeViewWrapper(view);
		}
	}
}
