// Stand-in for java.lang.Throwable: a .NET exception that prints a Java-style trace.
using System;
using System.Text;
using Android.Runtime;

namespace Java.Lang
{
	public class Throwable : System.Exception, IJavaObject, Java.Interop.IJavaPeerable
	{
		public Throwable()
		{
		}

		public Throwable(string message) : base(message)
		{
		}

		Throwable(string message, System.Exception wrapped) : base(message, wrapped)
		{
		}

		public IntPtr Handle => IntPtr.Zero;

		public void Dispose()
		{
		}

		/// <summary>The Throwable itself, or a Throwable wrapping a .NET exception (kept as InnerException).</summary>
		public static Throwable FromException(System.Exception e) => e as Throwable ?? new Throwable(e.Message, e);

		public void PrintStackTrace() => Console.Error.Write(JavaTrace());

		public void PrintStackTrace(Java.IO.PrintStream s) => s.Print(JavaTrace());

		/// <summary>"java.lang.Throwable: msg", its "\tat" frames, then "Caused by: ..." for each inner exception.</summary>
		internal string JavaTrace()
		{
			var sb = new StringBuilder();
			for (System.Exception e = this; e != null; e = e.InnerException)
			{
				var type = e.GetType();
				sb.Append(e == this ? "" : "Caused by: ").Append(e is Throwable ? type.Namespace.ToLowerInvariant() + "." + type.Name : type.FullName);
				sb.Append(e.Message == null ? "" : ": " + e.Message).Append('\n');
				foreach (var line in (e.StackTrace ?? "").Split('\n'))
				{
					var frame = line.Trim();
					if (frame.StartsWith("at "))
						sb.Append("\tat ").Append(frame.Substring(3)).Append('\n');
				}
			}
			return sb.ToString();
		}
	}
}
