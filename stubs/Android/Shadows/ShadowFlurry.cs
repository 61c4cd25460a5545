// Stand-in view of the Flurry SDK's Java side: what the app gave analytics (agent, options, sessions, events, performance reports).
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Jvm;
using Jvm.Flurry;

namespace Shadows
{
	public static class ShadowFlurry
	{
		/// <summary>True once FlurryAgent.Builder.build ran with a non-empty API key.</summary>
		public static bool Built
		{
			get
			{
				lock (FlurryAgent.Gate)
					return FlurryAgent.Built;
			}
		}

		public static string ApiKey
		{
			get
			{
				lock (FlurryAgent.Gate)
					return FlurryAgent.ApiKey;
			}
		}

		/// <summary>The context given to build.</summary>
		public static Context Context
		{
			get
			{
				lock (FlurryAgent.Gate)
					return Peer(FlurryAgent.Context);
			}
		}

		/// <summary>The builder's options as build took them (dataSaleOptOut, captureUncaughtExceptions,
		/// includeBackgroundSessionsInMetrics, logLevel, performanceMetrics) and reportLocation once set.</summary>
		public static IReadOnlyDictionary<string, object> Options
		{
			get
			{
				lock (FlurryAgent.Gate)
					return new Dictionary<string, object>(FlurryAgent.Options);
			}
		}

		/// <summary>Every session in the order opened, with its context and whether it is still open.</summary>
		public static IReadOnlyList<(Context Context, bool Open)> Sessions
		{
			get
			{
				lock (FlurryAgent.Gate)
					return FlurryAgent.Sessions.Select(s => (Peer(s.Context), s.Open)).ToList();
			}
		}

		public static IReadOnlyList<Context> OpenSessions => Sessions.Where(s => s.Open).Select(s => s.Context).ToList();

		/// <summary>The recorded events in order, with their parameters.</summary>
		public static IReadOnlyList<(string Name, IReadOnlyDictionary<string, string> Params)> Events
		{
			get
			{
				lock (FlurryAgent.Gate)
					return FlurryAgent.Events.Select(e => (e.Name, (IReadOnlyDictionary<string, string>)e.Params)).ToList();
			}
		}

		/// <summary>The FlurryPerformance reports and logger events, e.g. "reportLaunched", "http id url 200 GET", "resource id".</summary>
		public static IReadOnlyList<string> Performance
		{
			get
			{
				lock (FlurryPerformance.Reports)
					return FlurryPerformance.Reports.ToList();
			}
		}

		/// <summary>Back to a fresh SDK: not built, no options, sessions, events, reports or fetch listeners; flag fields as shipped.</summary>
		public static void Reset()
		{
			FlurryAgent.Reset();
			FlurryPerformance.Reset();
			FlurryPublisherSegmentation.Reset();
		}

		static Context Peer(JObject o) => o?.Peer as Context;
	}
}
