// Stand-in for android.util.Log: log lines go to the logcat kept by Shadows.ShadowLog; with the namespace's small enums.
namespace Android.Util
{
	public sealed class Log : Java.Lang.Object
	{
		Log()
		{
		}

		public static int Debug(string tag, string msg) => Shadows.ShadowLog.Write('D', tag, msg);

		public static int Info(string tag, string msg) => Shadows.ShadowLog.Write('I', tag, msg);
	}

	public enum LogPriority
	{
		Verbose = 2,
	}

	public enum ComplexUnitType
	{
		Dip = 1,
	}
}
