using System;
using System.Threading.Tasks;

namespace DRABEZA.Mobile.Services.FlurryLogger
{
	/// <summary>
	/// Analytics: events, exceptions and sessions.
	/// </summary>
	public interface IFlurryLog
	{
		void FlurryEvent(string flurryEvent);
		Task Initialize(params object[] parms);
		void Start(params object[] parms);
		void End(params object[] parms);
		void FlurryException(object flurryException);
	}

	/// <summary>
	/// The shared part of analytics; the platform passes its native calls in.
	/// </summary>
	public interface IFlurryLogHelper
	{
		void FlurryEvent(string flurryEvent);
		Task Init(Action<string, object[]> nativeInit, Func<object[], bool> parameterCheck, Func<string, string> nativeEvent, object[] parms);
	}
}
