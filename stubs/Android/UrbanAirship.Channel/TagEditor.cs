// Stand-in for Urban Airship's tag editor: changes applied together to the channel's tags.
using System.Collections.Generic;

namespace UrbanAirship.Channel
{
	public class TagEditor : Java.Lang.Object
	{
		readonly AirshipChannel channel;
		readonly List<(bool add, string tag)> changes = new List<(bool, string)>();

		internal TagEditor(AirshipChannel channel)
		{
			this.channel = channel;
		}

		public TagEditor AddTag(string tag)
		{
			changes.Add((true, tag));
			return this;
		}

		public TagEditor RemoveTag(string tag)
		{
			changes.Add((false, tag));
			return this;
		}

		public void Apply()
		{
			lock (channel.tags)
				foreach (var (add, tag) in changes)
					if (add)
						channel.tags.Add(tag);
					else
						channel.tags.Remove(tag);
		}
	}
}
