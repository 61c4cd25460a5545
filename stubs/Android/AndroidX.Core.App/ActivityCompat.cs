// Stand-in for androidx.core.app.ActivityCompat: the permission helpers (answers from Shadows.ShadowPermissions).
using Android.App;

namespace AndroidX.Core.App
{
	public class ActivityCompat : AndroidX.Core.Content.ContextCompat
	{
		/// <summary>
		/// This ignores both arguments, unlike Android, which answers per activity and permission.
		/// </summary>
		public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) => Shadows.ShadowPermissions.ShowRationale;

		public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
	}
}
