// Stand-in for the members of android.app.Service the app overrides.
namespace Android.App
{
	public abstract partial class Service
	{
		public virtual void OnCreate()
		{
		}
	}
}
