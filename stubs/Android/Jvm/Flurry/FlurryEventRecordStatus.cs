// Stand-in for the Flurry SDK's com.flurry.android.FlurryEventRecordStatus (Java side): the enum constants, values(), valueOf().
using System.Linq;

namespace Jvm.Flurry
{
	internal static class FlurryEventRecordStatus
	{
		const string Name = "com/flurry/android/FlurryEventRecordStatus", Type = "L" + Name + ";";
		static readonly string[] names = { "kFlurryEventAnalyticsDisabled", "kFlurryEventFailed", "kFlurryEventLogCountExceeded", "kFlurryEventLoggingDelayed",
			"kFlurryEventParamsCountExceeded", "kFlurryEventParamsMismatched", "kFlurryEventRecorded", "kFlurryEventUniqueCountExceeded" };
		static readonly JObject[] constants = new JObject[names.Length];

		internal static void Load()
		{
			var c = Vm.Define(Name, "java/lang/Enum");
			for (int i = 0; i < names.Length; i++)
			{
				var constant = constants[i] = new JObject(c);
				constant.Fields["name"] = names[i];
				constant.Fields["ordinal"] = i;
				c.Statics[names[i] + "." + Type] = constant;
			}
			c.M("values.()[" + Type, (s, a) => constants.Clone());
			c.M("valueOf.(Ljava/lang/String;)" + Type, (s, a) => a[0] == null ? throw Vm.Error("java.lang.NullPointerException", "Name is null")
				: Of((string)a[0]) ?? throw Vm.Error("java.lang.IllegalArgumentException", "No enum constant com.flurry.android.FlurryEventRecordStatus." + a[0]));
		}

		internal static JObject Of(string name) => constants.FirstOrDefault(c => (string)c.Fields["name"] == name);
	}
}
