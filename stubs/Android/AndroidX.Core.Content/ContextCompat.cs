// Stand-in for androidx.core.content.ContextCompat: asks the context itself.
using Android.Content;
using Android.Content.PM;

namespace AndroidX.Core.Content
{
	public class ContextCompat : Java.Lang.Object
	{
		public static Permission CheckSelfPermission(Context context, string permission) => context.CheckSelfPermission(permission);
	}
}
