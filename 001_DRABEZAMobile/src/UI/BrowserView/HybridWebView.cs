using System;
using Xamarin.Forms;

namespace DRABEZA.Mobile.UI.BrowserView
{
	/// <summary>
	/// A web view with scripting, storage and geolocation on. The renderer adds its handler to
	/// the hook; the page invokes it.
	/// </summary>
	public class HybridWebView : WebView
	{
		public Action GoHomeEvent;
	}
}
