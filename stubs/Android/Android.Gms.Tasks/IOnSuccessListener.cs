// Stand-in for Google Play services task success listener.
using Android.Runtime;

namespace Android.Gms.Tasks
{
	public interface IOnSuccessListener : IJavaObject
	{
		void OnSuccess(Java.Lang.Object result);
	}
}
