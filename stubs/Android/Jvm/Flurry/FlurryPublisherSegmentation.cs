// Stand-in for the Flurry SDK's com.flurry.android.FlurryPublisherSegmentation (Java side): fetch, the data, fetch listeners.
using System.Collections.Generic;

namespace Jvm.Flurry
{
	internal static class FlurryPublisherSegmentation
	{
		const string Listener = "com/flurry/android/FlurryPublisherSegmentation$FetchListener";
		static readonly List<JObject> listeners = new List<JObject>();
		static Dictionary<string, string> data;

		internal static void Load()
		{
			Vm.Define(Listener);
			Vm.Define("com/flurry/android/FlurryPublisherSegmentation")
				.M("fetch.()V", (s, a) => Fetch())
				.M("isFetchFinished.()Z", (s, a) => Data() != null)
				.M("getPublisherData.()Ljava/util/Map;", (s, a) => Data())
				.M("registerFetchListener.(L" + Listener + ";)V", (s, a) => Listen(a[0] as JObject, true))
				.M("unregisterFetchListener.(L" + Listener + ";)V", (s, a) => Listen(a[0] as JObject, false));
		}

		static Dictionary<string, string> Data()
		{
			lock (listeners)
				return data;
		}

		/// <summary>The fetch finishes at once with the stand-in's data (one segment; there is no dashboard here) and calls each listener's onFetched.</summary>
		static object Fetch()
		{
			JObject[] called;
			lock (listeners)
			{
				data = new Dictionary<string, string> { { "segment", "all users" } };
				called = listeners.ToArray();
			}
			foreach (var listener in called)
				Vm.Call(listener, "onFetched.(Ljava/util/Map;)V", data);
			return null;
		}

		static object Listen(JObject listener, bool register)
		{
			lock (listeners)
			{
				listeners.Remove(listener);
				if (register && listener != null)
					listeners.Add(listener);
			}
			return null;
		}

		internal static void Reset()
		{
			lock (listeners)
			{
				data = null;
				listeners.Clear();
			}
		}
	}
}
