// Stand-in for the Flurry SDK's com.flurry.android.FlurryAgent and FlurryAgent$Builder (Java side): agent, sessions and events in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jvm.Flurry
{
	internal static class FlurryAgent
	{
		internal static readonly object Gate = new object();
		internal static bool Built;
		internal static string ApiKey;
		internal static JObject Context;
		internal static readonly Dictionary<string, object> Options = new Dictionary<string, object>();
		internal static readonly List<(JObject Context, bool Open)> Sessions = new List<(JObject, bool)>();
		/// <summary>
		/// Events stay in this list and are printed to the console; the real SDK sends them to
		/// Flurry's servers.
		/// </summary>
		internal static readonly List<(string Name, Dictionary<string, string> Params)> Events = new List<(string, Dictionary<string, string>)>();

		internal static void Load()
		{
			const string status = ")Lcom/flurry/android/FlurryEventRecordStatus;", context = "(Landroid/content/Context;)V";
			Vm.Define("com/flurry/android/FlurryAgentListener");
			Vm.Define("com/flurry/android/FlurryConfigListener");
			Vm.Define("com/flurry/android/Constants");
			Vm.Define("com/flurry/android/FlurryAgent")
				.M("logEvent.(Ljava/lang/String;" + status, (s, a) => LogEvent((string)a[0], null))
				.M("logEvent.(Ljava/lang/String;Ljava/util/Map;" + status, (s, a) => LogEvent((string)a[0], (IDictionary<string, string>)a[1]))
				.M("setReportLocation.(Z)V", (s, a) => Option("reportLocation", a[0]))
				.M("onStartSession." + context, (s, a) => Session(a[0] as JObject, true))
				.M("onEndSession." + context, (s, a) => Session(a[0] as JObject, false));
			// The SDK's defaults; each with...() sets one option and returns the builder.
			var builder = Vm.Define("com/flurry/android/FlurryAgent$Builder").M("<init>.()V", (s, a) =>
			{
				s.Fields["dataSaleOptOut"] = false;
				s.Fields["captureUncaughtExceptions"] = true;
				s.Fields["includeBackgroundSessionsInMetrics"] = true;
				s.Fields["logLevel"] = 5;
				s.Fields["performanceMetrics"] = 0;
				return null;
			});
			foreach (var option in new[] { "DataSaleOptOut(Z", "CaptureUncaughtExceptions(Z", "IncludeBackgroundSessionsInMetrics(Z", "LogLevel(I", "PerformanceMetrics(I" })
			{
				var name = char.ToLowerInvariant(option[0]) + option.Substring(1, option.IndexOf('(') - 1);
				builder.M("with" + option.Replace("(", ".(") + ")Lcom/flurry/android/FlurryAgent$Builder;", (s, a) =>
				{
					s.Fields[name] = a[0];
					return s;
				});
			}
			builder.M("build.(Landroid/content/Context;Ljava/lang/String;)V", (s, a) => Build(s, a[0] as JObject, (string)a[1]));
		}

		/// <summary>Takes the builder's options; the agent counts as built only with a non-empty API key.</summary>
		static object Build(JObject builder, JObject context, string apiKey)
		{
			lock (Gate)
			{
				foreach (var option in builder.Fields)
					Options[option.Key] = option.Value;
				Context = context;
				ApiKey = apiKey;
				Built = !string.IsNullOrEmpty(apiKey);
			}
			Console.WriteLine((Built ? "[flurry] agent built, context " : "[flurry] agent not built: no API key, context ") + (context?.Class.Name.Replace('/', '.') ?? "null"));
			return null;
		}

		static object Option(string name, object value)
		{
			lock (Gate)
				Options[name] = value;
			return null;
		}

		static object LogEvent(string name, IDictionary<string, string> parameters)
		{
			var copy = new Dictionary<string, string>(parameters ?? new Dictionary<string, string>());
			lock (Gate)
			{
				if (!Built || string.IsNullOrEmpty(name))
					return FlurryEventRecordStatus.Of("kFlurryEventFailed");
				Events.Add((name, copy));
			}
			Console.WriteLine("[flurry] event " + name + " {" + string.Join(", ", copy.Select(p => p.Key + "=" + p.Value)) + "}");
			return FlurryEventRecordStatus.Of("kFlurryEventRecorded");
		}

		/// <summary>Opens a session for a context that has none open, or closes its open one; a null context is ignored.</summary>
		static object Session(JObject context, bool open)
		{
			var what = open ? "start" : "end";
			if (context != null)
				lock (Gate)
				{
					var i = Sessions.FindLastIndex(x => x.Context == context && x.Open);
					if (open && i < 0)
						Sessions.Add((context, true));
					else if (!open && i >= 0)
						Sessions[i] = (context, false);
				}
			Console.WriteLine("[flurry] session " + what + " " + (context?.Class.Name.Replace('/', '.') ?? "ignored: null context"));
			return null;
		}

		internal static void Reset()
		{
			lock (Gate)
			{
				Built = false;
				ApiKey = null;
				Context = null;
				Options.Clear();
				Sessions.Clear();
				Events.Clear();
			}
		}
	}
}
