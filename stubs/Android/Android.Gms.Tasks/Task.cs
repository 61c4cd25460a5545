// Stand-in for Google Play services tasks: a completed task tells its success listeners on the main looper.
using Android.App;

namespace Android.Gms.Tasks
{
	public abstract class Task : Java.Lang.Object
	{
		readonly Java.Lang.Object result;

		Task(Java.Lang.Object result)
		{
			this.result = result;
		}

		public Task AddOnSuccessListener(Activity activity, IOnSuccessListener listener)
		{
			Shadows.ShadowLooper.Post(() => listener.OnSuccess(result));
			return this;
		}

		public Task AddOnFailureListener(Activity activity, IOnFailureListener listener) => this;

		internal sealed class Completed : Task
		{
			public Completed(Java.Lang.Object result) : base(result)
			{
			}
		}
	}
}
