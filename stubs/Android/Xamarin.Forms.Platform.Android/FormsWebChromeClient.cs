// Stand-in for Xamarin.Forms.Platform.Android.FormsWebChromeClient.
namespace Xamarin.Forms.Platform.Android
{
	public class FormsWebChromeClient : global::Android.Webkit.WebChromeClient
	{
	}
}
