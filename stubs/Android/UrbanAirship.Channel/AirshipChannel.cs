// Stand-in for Urban Airship's channel: it keeps the device's tags.
using System.Collections.Generic;

namespace UrbanAirship.Channel
{
	public class AirshipChannel : Java.Lang.Object
	{
		internal readonly HashSet<string> tags = new HashSet<string>();

		internal AirshipChannel()
		{
		}

		public ICollection<string> Tags
		{
			get
			{
				lock (tags)
					return new HashSet<string>(tags);
			}
		}

		public TagEditor EditTags() => new TagEditor(this);
	}
}
