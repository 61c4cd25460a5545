// Stand-in for Urban Airship's notification provider interface.
using Android.Runtime;

namespace UrbanAirship.Push.Notifications
{
	public interface INotificationProvider : IJavaObject
	{
	}
}
