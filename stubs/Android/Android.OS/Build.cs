// Stand-in for android.os.Build: the device runs API level 29 (Q) unless a test sets another (Shadows.ShadowBuild).
namespace Android.OS
{
	public class Build : Java.Lang.Object
	{
		public class VERSION : Java.Lang.Object
		{
			public static BuildVersionCodes SdkInt => Shadows.ShadowBuild.SdkInt;
		}
	}

	public enum BuildVersionCodes
	{
		M = 23,
		O = 26,
		P = 28,
		Q = 29,
	}
}
