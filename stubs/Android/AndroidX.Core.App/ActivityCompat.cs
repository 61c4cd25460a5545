// Stand-in for androidx.core.app.ActivityCompat: the permission helpers (answers come with the dialogs issue).
using System;
using Android.App;

namespace AndroidX.Core.App
{
	public class ActivityCompat : AndroidX.Core.Content.ContextCompat
	{
		public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) => throw new NotImplementedException();

		public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
	}
}
