// Shadow accessor for the device's API level (android.os.Build.VERSION.SDK_INT): Q unless a test sets another.
using Android.OS;

namespace Shadows
{
	public static class ShadowBuild
	{
		public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Q;
	}
}
