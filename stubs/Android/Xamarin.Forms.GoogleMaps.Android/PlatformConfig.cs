// Stand-in for Xamarin.Forms.GoogleMaps.Android.PlatformConfig.
namespace Xamarin.Forms.GoogleMaps.Android
{
	public class PlatformConfig
	{
	}
}
