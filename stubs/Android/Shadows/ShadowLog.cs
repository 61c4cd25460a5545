// Stand-in logcat: the lines android.util.Log wrote, as "D/tag: message".
using System.Collections.Generic;

namespace Shadows
{
	public static class ShadowLog
	{
		static readonly List<string> lines = new List<string>();

		public static IReadOnlyList<string> Lines
		{
			get
			{
				lock (lines)
					return lines.ToArray();
			}
		}

		public static void Clear()
		{
			lock (lines)
				lines.Clear();
		}

		internal static int Write(char priority, string tag, string msg)
		{
			var line = priority + "/" + tag + ": " + msg;
			lock (lines)
				lines.Add(line);
			return line.Length;
		}
	}
}
