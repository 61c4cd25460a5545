namespace DRABEZA.Mobile.UI.BrowserView
{
	/// <summary>
	/// A browser view whose tapped links open outside the app.
	/// </summary>
	public class OneOffBrowserView : BrowserView
	{
	}
}
