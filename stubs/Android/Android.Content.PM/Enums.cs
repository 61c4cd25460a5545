// Stand-in for android.content.pm permission results and configuration-change flags.
using System;

namespace Android.Content.PM
{
	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 128,
		ScreenLayout = 256,
		ScreenSize = 1024,
	}
}
