// Stand-in for java.util.Date on DateTime (UTC).
using System;

namespace Java.Util
{
	public class Date : Java.Lang.Object
	{
		internal readonly DateTime Time = DateTime.UtcNow;
	}
}
