/*
 * Registers AndroidBrowserViewRenderer as the Xamarin.Forms renderer for BrowserView, which hands
 * rendering to the subrenderer that CreateSubRenderer returns.
 */
using DRABEZA.Mobile.UI.BrowserView;
using DRABEZA.Mobile.UI.Impl.Android.BrowserView;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using Android.OS;
[assembly: Xamarin.Forms.ExportRenderer(typeof(BrowserView), typeof(AndroidBrowserViewRenderer))]


namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
	public class AndroidBrowserViewRenderer : BaseParentRender
	{
		public AndroidBrowserViewRenderer(Context context) : base(context)
		{

		}

		private static bool UseReact => false;

		/// <summary>
		/// The ReactNative subrenderer needs both UseReact and an SDK below Android M (API 23);
		/// otherwise the WebView subrenderer is created.
		/// </summary>
		protected override ISubrenderer CreateSubRenderer()
		{
			if(UseReact && Build.VERSION.SdkInt < BuildVersionCodes.M)
			{
				return new AndroidBrowserViewWebviewSubrendererReactNative(Context, this);
			}else
			{
				return new AndroidBrowersViewWebviewSubrenderer(Context, this);
			}
		}
	}
}
