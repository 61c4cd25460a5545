// Stand-in for the Flurry SDK's com.flurry.android.FlurryPerformance and its HttpLogger/ResourceLogger (Java side): flags and reports.
using System;
using System.Collections.Generic;

namespace Jvm.Flurry
{
	internal static class FlurryPerformance
	{
		const string Name = "com/flurry/android/FlurryPerformance";
		internal static readonly List<string> Reports = new List<string>();

		internal static void Load()
		{
			Vm.Define(Name).M("reportFullyDrawn.()V", (s, a) => Report("reportFullyDrawn")).M("reportLaunched.()V", (s, a) => Report("reportLaunched"));
			Vm.Define(Name + "$HttpLogger").M("logEvent.(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", (s, a) => Report($"http {a[0]} {a[1]} {a[2]} {a[3]}"));
			Vm.Define(Name + "$ResourceLogger").M("logEvent.(Ljava/lang/String;)V", (s, a) => Report("resource " + a[0]));
			Reset();
		}

		static object Report(string what)
		{
			lock (Reports)
				Reports.Add(what);
			Console.WriteLine("[flurry] performance " + what);
			return null;
		}

		/// <summary>Clears the reports and gives the flag fields their SDK values again.</summary>
		internal static void Reset()
		{
			lock (Reports)
				Reports.Clear();
			var statics = Vm.FindClass(Name).Statics;
			lock (statics)
			{
				statics["NONE.I"] = 0;
				statics["COLD_START.I"] = 1;
				statics["SCREEN_TIME.I"] = 2;
				statics["ALL.I"] = 3;
			}
		}
	}
}
