// Stand-in for java.io.File on System.IO; the canonical path resolves ".", ".." and symbolic links.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		readonly string path;

		public File(string pathname)
		{
			path = pathname.Length > 1 ? string.Join("/", pathname.Split('/').Where((s, i) => i == 0 || s.Length > 0)) : pathname;
			if (path.Length == 0 && pathname.Length > 0)
				path = "/";
		}

		/// <summary>
		/// A null child here gives the parent's own path, where Java throws NullPointerException.
		/// </summary>
		public File(File parent, string child) : this(parent == null ? child : parent.path + "/" + child)
		{
		}

		/// <summary>
		/// Resolved against the process's current directory at each call, which can change while
		/// the app runs; Java resolves against the user.dir property.
		/// </summary>
		public string AbsolutePath => path.StartsWith("/") ? path : new File(Environment.CurrentDirectory + "/" + path).path;

		public File AbsoluteFile => new File(AbsolutePath);

		public File ParentFile
		{
			get
			{
				int i = path.LastIndexOf('/');
				return i < 0 || path == "/" ? null : new File(i == 0 ? "/" : path.Substring(0, i));
			}
		}

		public File CanonicalFile => new File(Canonical(AbsolutePath));

		public bool IsDirectory => Directory.Exists(path);

		public bool IsFile => System.IO.File.Exists(path);

		public bool Exists() => IsDirectory || IsFile;

		public File[] ListFiles() => IsDirectory ? Directory.GetFileSystemEntries(path).Select(e => new File(this, Path.GetFileName(e))).ToArray() : null;

		public override bool Equals(object obj) => obj is File f && f.path == path;

		public override int GetHashCode() => path.GetHashCode();

		public override string ToString() => path;

		[DllImport("libc", SetLastError = true)]
		static extern int readlink(string path, byte[] buffer, int size);

		static string Canonical(string absolute)
		{
			var todo = new LinkedList<string>(absolute.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
			var done = new List<string>();
			var buffer = new byte[4096];
			for (int links = 0; todo.Count > 0;)
			{
				string part = todo.First.Value;
				todo.RemoveFirst();
				if (part == "..")
				{
					if (done.Count > 0)
						done.RemoveAt(done.Count - 1);
					continue;
				}
				if (part == ".")
					continue;
				int n = links < 40 ? readlink("/" + string.Join("/", done.Concat(new[] { part })), buffer, buffer.Length) : -1;
				if (n < 0)
				{
					done.Add(part);
					continue;
				}
				links++;
				string target = Encoding.UTF8.GetString(buffer, 0, n);
				if (target.StartsWith("/"))
					done.Clear();
				foreach (var t in target.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Reverse())
					todo.AddFirst(t);
			}
			return "/" + string.Join("/", done);
		}
	}
}
