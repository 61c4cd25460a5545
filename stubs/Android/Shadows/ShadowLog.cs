// Stand-in logcat: the lines android.util.Log wrote, as "D/tag: message", kept and printed as "[logcat] D/tag: message".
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
			System.Console.WriteLine("[logcat] " + line);
			lock (lines)
				lines.Add(line);
			return line.Length;
		}
	}
}
