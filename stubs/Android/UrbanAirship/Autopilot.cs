// Stand-in for Urban Airship's Autopilot: take-off with the autopilot class the manifest names.
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Shadows;

namespace UrbanAirship
{
	public class Autopilot : Java.Lang.Object
	{
		/// <summary>Once per process (until Shadows.ShadowAirship.Reset): creates the class named by the manifest meta-data
		/// com.urbanairship.autopilot (its [Register] name), takes its config options, then on a background thread
		/// makes UAirship fly and calls OnAirshipReady.</summary>
		public static void AutomaticTakeOff(Context context)
		{
			const string android = "http://schemas.android.com/apk/res/android";
			lock (typeof(UAirship))
			{
				if (UAirship.takingOff)
					return;
				UAirship.takingOff = true;
			}
			var name = ShadowApplication.Manifest.GetElementsByTagName("meta-data").Cast<System.Xml.XmlElement>()
				.Single(e => e.GetAttribute("name", android) == "com.urbanairship.autopilot").GetAttribute("value", android);
			var type = ShadowApplication.Components<RegisterAttribute>().Single(t => ((RegisterAttribute)t.GetCustomAttributes(typeof(RegisterAttribute), false)[0]).Name == name);
			var autopilot = (Autopilot)System.Activator.CreateInstance(type);
			ShadowAirship.Autopilot = autopilot;
			var options = autopilot.CreateAirshipConfigOptions(context) ?? new AirshipConfigOptions.Builder().Build();
			Task.Run(() =>
			{
				Logger.Info("Airship taking off! App key = " + options.AppKey + " Production = " + (options.InProduction ? "true" : "false"));
				var airship = new UAirship { Channel = new Channel.AirshipChannel(), PushManager = new Push.PushManager(), AirshipConfigOptions = options };
				UAirship.shared = airship;
				autopilot.OnAirshipReady(airship);
			});
		}

		public virtual void OnAirshipReady(UAirship airship)
		{
		}

		public virtual AirshipConfigOptions CreateAirshipConfigOptions(Context context) => null;
	}
}
