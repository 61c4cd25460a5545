// Stand-in for Urban Airship's config options and their builder: key/value pairs from a properties asset.
using System.Collections.Generic;
using System.IO;
using Android.Content;

namespace UrbanAirship
{
	public class AirshipConfigOptions : Java.Lang.Object
	{
		internal readonly IReadOnlyDictionary<string, string> Properties;

		internal AirshipConfigOptions(IReadOnlyDictionary<string, string> properties)
		{
			Properties = properties;
		}

		internal bool InProduction => Properties.TryGetValue("inProduction", out var value) && value == "true";

		internal string AppKey => Properties.TryGetValue(InProduction ? "productionAppKey" : "developmentAppKey", out var key) ? key : null;

		public sealed class Builder : Java.Lang.Object
		{
			readonly Dictionary<string, string> properties = new Dictionary<string, string>();

			/// <summary>Reads the app's asset (Java properties: key = value, # or ! comments).</summary>
			public Builder ApplyProperties(Context context, string propertiesFile)
			{
				// The context is unused here; the asset is read from disk under the app
				// directory's Assets folder.
				foreach (var line in File.ReadAllLines(Path.Combine(Shadows.ShadowApplication.AppDirectory, "Assets", propertiesFile)))
				{
					var text = line.Trim();
					if (text.Length == 0 || text[0] == '#' || text[0] == '!')
						continue;
					// Unlike java.util.Properties, this does not handle escapes, line
					// continuations or whitespace-only separators.
					var split = text.IndexOfAny(new[] { '=', ':' });
					properties[split < 0 ? text : text.Substring(0, split).Trim()] = split < 0 ? "" : text.Substring(split + 1).Trim();
				}
				return this;
			}

			public AirshipConfigOptions Build() => new AirshipConfigOptions(new Dictionary<string, string>(properties));
		}
	}
}
