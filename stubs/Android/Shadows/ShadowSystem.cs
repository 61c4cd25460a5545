// Stand-in hook for the end of the process (java.lang.System.exit).
using System;

namespace Shadows
{
	public static class ShadowSystem
	{
		/// <summary>What JavaSystem.Exit does; tests replace it to record the status.</summary>
		public static Action<int> Exit = Environment.Exit;
	}
}
