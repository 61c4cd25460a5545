// Stand-in for java.io.PrintStream: text written to a .NET stream in the given charset.
using System.IO;
using System.Text;

namespace Java.IO
{
	public class PrintStream : Java.Lang.Object
	{
		readonly Stream stream;
		readonly bool autoFlush;
		readonly Encoding encoding;

		public PrintStream(Stream @out, bool autoFlush, string encoding)
		{
			stream = @out;
			this.autoFlush = autoFlush;
			this.encoding = Java.Lang.String.Charset(encoding);
		}

		internal void Print(string s)
		{
			var bytes = encoding.GetBytes(s);
			stream.Write(bytes, 0, bytes.Length);
			if (autoFlush)
				stream.Flush();
		}

		public void Flush() => stream.Flush();
	}
}
