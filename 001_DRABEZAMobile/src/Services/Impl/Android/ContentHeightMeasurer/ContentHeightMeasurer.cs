/*
 * Reaches the native Android web view behind a Forms WebView through its platform renderer. The
 * value comes straight from the native control, with no unit conversion here.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using Android;
using Java.Util;
using Android.OS;
using Android.App;
using DRABEZA.Mobile.Services.Location;
using Xamarin.Forms;
using DRABEZA.Mobile.Services.LocalFiles;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject.Api;
using Java.IO;
using DRABEZA.Mobile.Services.Dial;
using DRABEZA.Mobile.Services.ContentHeightMeasurer;

namespace DRABEZA.Mobile.Services.Impl.Android.ContentHeightMeasurer {
	/// <summary>
	/// Reports the content height of the web view's rendered native web view.
	/// </summary>
	public class ContentHeightMeasurer : IContentHeightMeasurer {
		public ContentHeightMeasurer() { }

		public int ContentHeight(WebView webview) {
			// If the view is not yet rendered, or uses another renderer type, the cast yields null
			// and reading Control throws NullReferenceException.
			var renderer = webview.GetRenderer() as WebViewRenderer;
			return renderer.Control.ContentHeight;
		}
	}
}
