using Xamarin.Forms;

namespace DRABEZA.Mobile.UI.Courses
{
	/// <summary>
	/// A web view that scrolls inside a scrolling parent.
	/// </summary>
	public class InterscrollableWebView : WebView
	{
	}
}
