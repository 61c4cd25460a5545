// Stand-in for android.util.DisplayMetrics.
namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; }

		public float Xdpi { get; set; }

		public float Ydpi { get; set; }
	}
}
