// Stand-in for android.content.pm.PackageManager (the host answers from the manifest).
using System;

namespace Android.Content.PM
{
	public abstract class PackageManager : Java.Lang.Object
	{
		public abstract PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags);
	}

	[Flags]
	public enum PackageInfoFlags
	{
	}
}
