// Stand-in for Xamarin.Forms.Platform.Android.ColorExtensions.
using AColor = Android.Graphics.Color;

namespace Xamarin.Forms.Platform.Android
{
	public static class ColorExtensions
	{
		public static AColor ToAndroid(this Color self)
		{
			int Byte(double v) => (int)(System.Math.Max(0, System.Math.Min(1, v)) * 255);
			return new AColor(Byte(self.A) << 24 | Byte(self.R) << 16 | Byte(self.G) << 8 | Byte(self.B));
		}
	}
}
