// Stand-in for the Android OS: starts the app assembly given on the command line and plays the outside world from typed lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Shadows;

namespace AndroidHost
{
	public static class Program
	{
		static volatile bool quit;

		/// <summary>Typed commands: name -> action on the rest of the line; each runs on the main looper.</summary>
		static readonly Dictionary<string, Action<string>> commands = new Dictionary<string, Action<string>>
		{
			["quit"] = _ => Quit(),
			// push <title>|<body>: a notification message (no '|': a body without title).
			["push"] = rest => ShadowFirebase.Push(Blank(rest.Contains("|") ? rest.Substring(0, rest.IndexOf('|')) : null), Blank(rest.Substring(rest.IndexOf('|') + 1))),
			// push-data <alert>|<title>|<tag>|<group>: an Airship-style data message; empty parts are left out.
			["push-data"] = rest => ShadowFirebase.PushData(new[] { "com.urbanairship.push.ALERT", "com.urbanairship.title", "drabeza_msg_tag", "drabeza_msg_tag_group" }
				.Zip(rest.Split('|'), (key, value) => (key, value: Blank(value))).Where(e => e.value != null).ToDictionary(e => e.key, e => e.value)),
			["tap"] = _ =>
			{
				if (ShadowNotificationManager.Tap() == null)
					Console.WriteLine("[host] no notification to tap");
			},
		};

		public static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: AndroidHost.exe <app dll>");
				return 2;
			}
			var app = Assembly.LoadFrom(args[0]);
			ShadowApplication.AppAssembly = app;
			Manifest<ApplicationAttribute>("application", null);
			Manifest<ActivityAttribute>("activity", t => t.GetCustomAttribute<ActivityAttribute>().MainLauncher ? "MAIN/LAUNCHER" : null);
			Manifest<ServiceAttribute>("service", t => string.Join(",", t.GetCustomAttributes<IntentFilterAttribute>().SelectMany(f => f.Actions)));
			ShadowLooper.Post(() =>
			{
				ShadowApplication.Start(app);
				ShadowApplication.LaunchMain();
				ShadowFirebase.FirstStart();
			});
			new Thread(ReadCommands) { IsBackground = true }.Start();
			ShadowLooper.Loop(() => quit);
			Console.WriteLine("[host] exit 0");
			return 0;
		}

		static void Manifest<T>(string kind, Func<Type, string> detail) where T : Attribute
		{
			foreach (var type in ShadowApplication.Components<T>())
			{
				var text = detail?.Invoke(type);
				Console.WriteLine("[host] manifest " + kind + " " + type.FullName + (string.IsNullOrEmpty(text) ? "" : " (" + text + ")"));
			}
		}

		static void ReadCommands()
		{
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				var words = line.Trim().Split(new[] { ' ' }, 2);
				if (words[0].Length == 0)
					continue;
				var done = new ManualResetEventSlim();
				ShadowLooper.Post(() =>
				{
					try
					{
						if (commands.TryGetValue(words[0], out var command))
							command(words.Length > 1 ? words[1] : "");
						else
							Console.WriteLine("[host] commands: " + string.Join(", ", commands.Keys));
					}
					finally
					{
						done.Set();
					}
				});
				// As a user reads before typing on: the command and the work it caused (a started activity, posted callbacks) run first.
				done.Wait();
				Thread.Sleep(200);
			}
			ShadowLooper.Post(Quit);
		}

		static string Blank(string text) => string.IsNullOrWhiteSpace(text) ? null : text.Trim();

		static void Quit()
		{
			ShadowApplication.Stop();
			quit = true;
		}
	}
}
