// Stand-in for android.content.pm.PackageInfo.
namespace Android.Content.PM
{
	public class PackageInfo : Java.Lang.Object
	{
		public string VersionName { get; set; }

		public int VersionCode { get; set; }
	}
}
