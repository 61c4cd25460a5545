using System;

namespace DRABEZA.Mobile.Services.Location
{
	public interface ILocationActionManager
	{
		void PerformLocationAction(Xamarin.Forms.View contextHolder, Action<bool> locationAction);
	}

	/// <summary>
	/// Holds location actions until the user answers the permission request.
	/// </summary>
	public interface ILocationQueue
	{
		void PostLocationAction(Action<bool> locationAction);
	}
}
