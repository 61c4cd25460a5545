/*
 * Registers six shared service implementations with Inject.Services, behind a static flag so that
 * only the first Init call does any work.
 */
using DRABEZA.Mobile.Services.Impl.Shared.Common;
using DRABEZA.Mobile.Services.Impl.Shared.FlurryLogger;
using DRABEZA.Mobile.Services.Impl.Shared.NativeBridge;
using DRABEZA.Mobile.Services.Impl.Shared.Notifications;
using DRABEZA.Mobile.Services.Impl.Shared.SecretStrings;

namespace DRABEZA.Mobile.Inject.Shared
{
	public static class SharedInject
	{
		static bool hasInjected = false;

		/// <summary>
		/// Registers the shared services once per process; repeat calls do nothing.
		/// </summary>
		public static void Init()
		{
			if (!hasInjected)
			{
				// The flag is set before the Assign calls run, so a second Init, whether during
				// them or after, registers nothing.
				hasInjected = true;
				Inject.Services.Assign<FlurryLogHelper>();
				Inject.Services.Assign<SecretStrings>();
				Inject.Services.Assign<SafeCallbackFactory>();
				Inject.Services.Assign<URLTranslater>();
				Inject.Services.Assign<NotificationsLogProvider>();
				Inject.Services.Assign<NotificationResponseHook>();
			}
		}
	}
}
