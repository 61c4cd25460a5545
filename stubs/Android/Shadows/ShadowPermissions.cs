// Shadow accessor for runtime permissions: the granted set, the user's answer to requests and to rationale checks, the requests seen.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;

namespace Shadows
{
	public static class ShadowPermissions
	{
		static readonly HashSet<string> granted = new HashSet<string>();
		static readonly List<(int RequestCode, string[] Permissions)> requests = new List<(int, string[])>();

		/// <summary>The permissions the app holds.</summary>
		public static IReadOnlyCollection<string> Granted
		{
			get { lock (granted) return granted.ToArray(); }
		}

		/// <summary>What the user answers to a permission request: Granted (the default) or Denied.</summary>
		public static Permission Answer { get; set; } = Permission.Granted;

		/// <summary>What ActivityCompat.ShouldShowRequestPermissionRationale answers (default false).</summary>
		public static bool ShowRationale { get; set; }

		/// <summary>The permission requests made, oldest first.</summary>
		public static IReadOnlyList<(int RequestCode, string[] Permissions)> Requests
		{
			get { lock (granted) return requests.ToArray(); }
		}

		public static void Grant(params string[] permissions)
		{
			lock (granted)
				granted.UnionWith(permissions);
		}

		public static void Revoke(params string[] permissions)
		{
			lock (granted)
				granted.ExceptWith(permissions);
		}

		internal static Permission Check(string permission)
		{
			lock (granted)
				return granted.Contains(permission) ? Permission.Granted : Permission.Denied;
		}

		/// <summary>Records the request; on the main looper the user answers it by Answer (held permissions stay granted) and the activity gets OnRequestPermissionsResult.</summary>
		internal static void Request(Activity activity, string[] permissions, int requestCode)
		{
			lock (granted)
				requests.Add((requestCode, permissions));
			ShadowLooper.Post(() =>
			{
				var answer = Answer;
				Console.WriteLine("[permission] " + string.Join(", ", permissions) + ": " + answer);
				var results = permissions.Select(p => Check(p) == Permission.Granted ? Permission.Granted : answer).ToArray();
				if (answer == Permission.Granted)
					Grant(permissions);
				activity.OnRequestPermissionsResult(requestCode, permissions, results);
			});
		}
	}
}
