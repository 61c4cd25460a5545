// Shadow accessor for implicit intents: the schemes some installed app handles, and the VIEW intents the app started.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Shadows
{
	public static class ShadowIntents
	{
		static readonly List<string> started = new List<string>();

		/// <summary>URI schemes an installed app views; tests may add or remove one.</summary>
		public static ISet<string> Handlers { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "http", "https", "tel", "mailto", "geo", "market" };

		/// <summary>The URIs of the VIEW intents started, oldest first.</summary>
		public static IReadOnlyList<string> Started
		{
			get { lock (started) return started.ToArray(); }
		}

		/// <summary>The URI of the VIEW intent started last, or null.</summary>
		public static string Latest
		{
			get { lock (started) return started.Count == 0 ? null : started[started.Count - 1]; }
		}

		/// <summary>An ACTION_VIEW intent whose URI scheme has a handler is recorded and printed; anything else has no activity to take it.</summary>
		internal static void Start(Intent intent)
		{
			var uri = intent.Data?.ToString();
			var colon = uri?.IndexOf(':') ?? -1;
			if (intent.Action != Intent.ActionView || colon <= 0 || !Handlers.Contains(uri.Substring(0, colon)))
				throw new ActivityNotFoundException("No Activity found to handle Intent { act=" + intent.Action + " dat=" + uri + " }");
			lock (started)
				started.Add(uri);
			Console.WriteLine("[intent] VIEW " + uri);
		}
	}
}
