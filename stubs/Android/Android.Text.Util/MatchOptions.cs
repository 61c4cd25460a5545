// Stand-in for android.text.util.Linkify's link mask flags.
using System;

namespace Android.Text.Util
{
	[Flags]
	public enum MatchOptions
	{
		All = 15,
	}
}
