using System;
using System.Threading.Tasks;

namespace DRABEZA.Mobile.Inject.Api
{
	/// <summary>
	/// A service that needs a platform object (an activity or context) before it can work.
	/// </summary>
	public interface IContextInitializer
	{
		void addInitializationObject(object initializationObject);
		void WaitForInitialization(Action doWhenInitialized);
		Task WaitForInitializationAsync();
	}

	public static class ContextInitializerShim
	{
		/// <summary>
		/// Runs the action once the initializer is ready, without blocking the caller.
		/// </summary>
		public static void WaitForInitialization(IContextInitializer self, Action doWhenInitialized)
		{
			self.WaitForInitializationAsync().ContinueWith(task => doWhenInitialized(), TaskContinuationOptions.OnlyOnRanToCompletion);
		}
	}
}
