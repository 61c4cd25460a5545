// Stand-in for the members of android.app.Application the app uses.
using Android.Content;

namespace Android.App
{
	public partial class Application
	{
		internal static Application current;

		/// <summary>The running application (set when the host attaches it, see Shadows.ShadowApplication).</summary>
		public static Context Context => current;

		public virtual void OnCreate()
		{
		}
	}
}
