// Shadow accessor for toasts: what the app showed, for tests and the host.
using System.Collections.Generic;
using Android.Widget;

namespace Shadows
{
	public static class ShadowToast
	{
		static readonly List<(string Text, ToastLength Length)> shown = new List<(string, ToastLength)>();

		/// <summary>Every toast shown since the last Reset, oldest first.</summary>
		public static IReadOnlyList<(string Text, ToastLength Length)> All
		{
			get { lock (shown) return shown.ToArray(); }
		}

		/// <summary>The toast shown last, or null.</summary>
		public static (string Text, ToastLength Length)? Latest
		{
			get { lock (shown) return shown.Count == 0 ? null : shown[shown.Count - 1]; }
		}

		public static void Reset()
		{
			lock (shown)
				shown.Clear();
		}

		internal static void Record(Toast toast)
		{
			lock (shown)
				shown.Add((toast.Text, toast.Duration));
		}
	}
}
