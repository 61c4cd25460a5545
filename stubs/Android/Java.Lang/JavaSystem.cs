// Stand-in for java.lang.System.
using System;

namespace Java.Lang
{
	public sealed class JavaSystem : Object
	{
		JavaSystem()
		{
		}

		public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

		public static void Exit(int status) => Shadows.ShadowSystem.Exit(status);
	}
}
