// Stand-in for android.R: the framework resource ids the app names.
namespace Android
{
	public sealed class Resource : Java.Lang.Object
	{
		public sealed class Color : Java.Lang.Object
		{
			public const int White = 17170443;
		}

		public sealed class String : Java.Lang.Object
		{
			public const int Cancel = 17039360;
			public const int Ok = 17039370;
		}
	}
}
