// Stand-in for java.io.StringWriter: collects the characters into a string.
using System.Text;

namespace Java.IO
{
	public class StringWriter : Writer
	{
		readonly StringBuilder buffer = new StringBuilder();

		internal override void Write(string s) => buffer.Append(s);

		public override string ToString() => buffer.ToString();
	}
}
