// Stand-in control of the main looper (as Robolectric's ShadowLooper): the main thread and its work queue.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Android.OS;

namespace Shadows
{
	public static class ShadowLooper
	{
		static readonly Queue<Action> queue = new Queue<Action>();

		/// <summary>Makes the calling thread the main thread (Looper.MainLooper's thread).</summary>
		public static void PrepareMainLooper() => Looper.MainLooper.Thread = Java.Lang.Thread.CurrentThread();

		/// <summary>Queues work for the main thread.</summary>
		public static void Post(Action work)
		{
			lock (queue)
			{
				queue.Enqueue(work);
				Monitor.PulseAll(queue);
			}
		}

		/// <summary>Runs queued work on the calling thread (now the main thread) until the queue stayed empty for 50 ms (at most 5 s).</summary>
		public static void Idle()
		{
			PrepareMainLooper();
			var total = Stopwatch.StartNew();
			var quiet = Stopwatch.StartNew();
			while (total.ElapsedMilliseconds < 5000)
			{
				var work = Take(50 - quiet.ElapsedMilliseconds);
				if (work != null)
				{
					Run(work);
					quiet.Restart();
				}
				else if (quiet.ElapsedMilliseconds >= 50)
					return;
			}
		}

		/// <summary>Runs the queue on the calling thread (now the main thread) until stop() answers true.</summary>
		public static void Loop(Func<bool> stop)
		{
			PrepareMainLooper();
			while (!stop())
			{
				var work = Take(50);
				if (work != null)
					Run(work);
			}
		}

		static Action Take(long waitMs)
		{
			lock (queue)
			{
				if (queue.Count == 0 && waitMs > 0)
					Monitor.Wait(queue, (int)waitMs);
				return queue.Count > 0 ? queue.Dequeue() : null;
			}
		}

		static void Run(Action work)
		{
			try
			{
				work();
			}
			catch (Exception e)
			{
				var main = Looper.MainLooper.Thread;
				main.UncaughtExceptionHandler.UncaughtException(main, Java.Lang.Throwable.FromException(e));
			}
		}
	}
}
