// Stand-in for Xamarin.Forms.Platform.Android.NativeViewWrapper: a Forms view wrapping an Android view.
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
	public class NativeViewWrapper : View
	{
		internal NativeViewWrapper(AView nativeView)
		{
			NativeView = nativeView;
		}

		public AView NativeView { get; }
	}
}
