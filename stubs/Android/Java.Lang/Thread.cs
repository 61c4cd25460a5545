// Stand-in for java.lang.Thread: a wrapper per managed thread, background threads, and uncaught-exception handlers.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public class Thread : Object
	{
		[ThreadStatic]
		static Thread current;
		static readonly IUncaughtExceptionHandler group = new GroupHandler();
		readonly Action run;
		string name;

		public Thread(Action runHandler)
		{
			run = runHandler;
		}

		Thread(string name)
		{
			this.name = name;
		}

		/// <summary>Starts with the host's handler: print the trace to stderr and end the app with status 1.</summary>
		public static IUncaughtExceptionHandler DefaultUncaughtExceptionHandler { get; set; } = new HostHandler();

		/// <summary>The thread's handler: as Java's thread group, it forwards to the current default handler.</summary>
		public IUncaughtExceptionHandler UncaughtExceptionHandler => group;

		public static Thread CurrentThread() => current ?? (current = new Thread("Thread-" + System.Threading.Thread.CurrentThread.ManagedThreadId));

		public void Start()
		{
			new System.Threading.Thread(() =>
			{
				current = this;
				name = name ?? "Thread-" + System.Threading.Thread.CurrentThread.ManagedThreadId;
				try
				{
					run?.Invoke();
				}
				catch (System.Exception e)
				{
					UncaughtExceptionHandler.UncaughtException(this, Throwable.FromException(e));
				}
			}) { IsBackground = true }.Start();
		}

		internal string Name => this == Android.OS.Looper.MainLooper.Thread ? "main" : name;

		public interface IUncaughtExceptionHandler : IJavaObject
		{
			void UncaughtException(Thread t, Throwable e);
		}

		sealed class GroupHandler : Object, IUncaughtExceptionHandler
		{
			public void UncaughtException(Thread t, Throwable e)
			{
				if (DefaultUncaughtExceptionHandler != null)
					DefaultUncaughtExceptionHandler.UncaughtException(t, e);
				else
					e.PrintStackTrace();
			}
		}

		sealed class HostHandler : Object, IUncaughtExceptionHandler
		{
			public void UncaughtException(Thread t, Throwable e)
			{
				Console.Error.WriteLine("FATAL EXCEPTION: " + t.Name);
				e.PrintStackTrace();
				JavaSystem.Exit(1);
			}
		}
	}
}
