// Stand-in for android.os.Looper: one main looper bound to the main thread (see Shadows.ShadowLooper).
namespace Android.OS
{
	public sealed class Looper : Java.Lang.Object
	{
		static readonly Looper main = new Looper();

		Looper()
		{
		}

		public static Looper MainLooper => main;

		public static Looper MyLooper() => main.Thread != null && main.Thread == Java.Lang.Thread.CurrentThread() ? main : null;

		/// <summary>The main thread; set by ShadowLooper.</summary>
		public Java.Lang.Thread Thread { get; internal set; }
	}
}
