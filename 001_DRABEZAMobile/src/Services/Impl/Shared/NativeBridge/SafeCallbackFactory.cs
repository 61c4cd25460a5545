using System;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.NativeBridge;

namespace DRABEZA.Mobile.Services.Impl.Shared.NativeBridge {
	public class SafeCallbackFactory : ISafeCallbackFactory {
		/// <summary>
		/// The wrapped callback logs an exception from the callback instead of raising it.
		/// </summary>
		public SafeCallback GenerateSafeCallbackFromAction(Action<string, bool> callback) {
			return new SafeCallback((title, cancelled) => {
				try {
					callback?.Invoke(title, cancelled);
				} catch (Exception e) {
					this.InjectService<ILog>().log(e);
				}
			});
		}
	}
}
