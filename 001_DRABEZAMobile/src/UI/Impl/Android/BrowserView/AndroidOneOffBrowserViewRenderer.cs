/*
 * Registers AndroidOneOffBrowserViewRenderer for OneOffBrowserView; it keeps the parent renderer's
 * behavior but always creates the one-off WebView subrenderer.
 */
using Android.Content;
using DRABEZA.Mobile.UI.BrowserView;
using DRABEZA.Mobile.UI.Impl.Android.BrowserView;
[assembly: Xamarin.Forms.ExportRenderer(typeof(OneOffBrowserView), typeof(AndroidOneOffBrowserViewRenderer))]

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
    public class AndroidOneOffBrowserViewRenderer : AndroidBrowserViewRenderer
    {
		public AndroidOneOffBrowserViewRenderer(Context context) : base(context)
		{

		}

		private static bool UseReact => false;

		/// <summary>
		/// Overrides the parent's selection, so neither the SDK check nor UseReact applies.
		/// </summary>
		protected override ISubrenderer CreateSubRenderer()
        {
            return new AndroidOneOffBrowersViewWebviewSubrenderer(Context, this);
        }
    }
}
