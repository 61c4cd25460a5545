// Stand-in for android.os.Build: the device runs API level 29 (Q).
namespace Android.OS
{
	public class Build : Java.Lang.Object
	{
		public class VERSION : Java.Lang.Object
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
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
