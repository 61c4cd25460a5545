/*
 * Reports the height, as an int, of a WebView's content.
 */
namespace DRABEZA.Mobile.Services.ContentHeightMeasurer
{
	public interface IContentHeightMeasurer
	{
		int ContentHeight(Xamarin.Forms.WebView webview);
	}
}
