// Stand-in for Google Play services task failure listener.
using Android.Runtime;

namespace Android.Gms.Tasks
{
	public interface IOnFailureListener : IJavaObject
	{
		void OnFailure(Java.Lang.Exception e);
	}
}
