/*
 * Registers the Android log, sparse-log and context-grabber services with the injector, guarded by
 * a static flag so repeated Init calls do nothing.
 */
using System.Security.Cryptography;

namespace DRABEZA.Mobile.Inject.Android.Essential
{
	public class AndroidEssential
	{
		private AndroidEssential ()
		{
		}
			
		static bool hasInjected = false;

		public static void Init()
		{
			if(!hasInjected)
			{
				// The flag is set before the assignments, so a nested Init call made during
				// registration skips them.
				hasInjected = true;

				Inject.Services.Assign<DRABEZA.Mobile.Services.Impl.Android.Essential.Logger.AndroidLog>();

				Inject.Services.Assign<DRABEZA.Mobile.Services.Impl.Android.SparseLog.SparseLogProvider>();

				Inject.Services.Assign<DRABEZA.Mobile.Services.Impl.Android.Essential.Common.ContextGrabber>();
			}
		}
	}
}
