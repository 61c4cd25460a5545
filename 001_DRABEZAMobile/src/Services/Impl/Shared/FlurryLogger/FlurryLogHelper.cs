using System;
using System.Threading.Tasks;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.FlurryLogger;
using DRABEZA.Mobile.Services.NativeBridge;

namespace DRABEZA.Mobile.Services.Impl.Shared.FlurryLogger {
	/// <summary>
	/// Checks the parameters and the API key, initialises analytics through the platform, and
	/// sends events through it once that is done.
	/// </summary>
	public class FlurryLogHelper : IFlurryLogHelper {
		Func<string, string> nativeEvent;

		/// <summary>
		/// Runs on the calling thread; a failed check or a missing key faults the returned task.
		/// </summary>
		public async Task Init(Action<string, object[]> nativeInit, Func<object[], bool> parameterCheck, Func<string, string> nativeEvent, object[] parms) {
			if (!parameterCheck(parms)) {
				throw new ArgumentException("Analytics was given parameters its platform does not accept.", nameof(parms));
			}
			var apiKey = Environment.GetEnvironmentVariable("DRABEZA_FLURRY_API_KEY");
			if (string.IsNullOrEmpty(apiKey)) {
				throw new InvalidOperationException("The setting DRABEZA_FLURRY_API_KEY is not set.");
			}
			nativeInit(apiKey, parms);
			this.nativeEvent = nativeEvent;
		}

		public void FlurryEvent(string flurryEvent) {
			var send = nativeEvent;
			var text = send == null ? "Analytics is not initialised; dropped event: " + flurryEvent : send(flurryEvent);
			this.InjectService<ILog>().log(text);
		}
	}
}
