using System;
using Xamarin.Forms;

namespace DRABEZA.Mobile.UI.BrowserView
{
	/// <summary>
	/// A web view that shows the PDF at PDFSource. Setting PDFSource invokes SetPDFSource with it;
	/// the renderer adds its handlers to the hooks.
	/// </summary>
	public class PDFWebView : WebView
	{
		public static readonly BindableProperty PDFSourceProperty = BindableProperty.Create(nameof(PDFSource), typeof(WebViewSource), typeof(PDFWebView),
			propertyChanged: (bindable, oldValue, newValue) => ((PDFWebView)bindable).SetPDFSource?.Invoke((WebViewSource)newValue));

		public WebViewSource PDFSource
		{
			get => (WebViewSource)GetValue(PDFSourceProperty);
			set => SetValue(PDFSourceProperty, value);
		}

		public Action<WebViewSource> SetPDFSource;
		public Action GoHomeEvent;
		public Action RefreshEvent;
	}
}
