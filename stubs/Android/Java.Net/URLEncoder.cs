// Stand-in for java.net.URLEncoder: HTML form encoding of a string's bytes in the given charset.
using System.Text;

namespace Java.Net
{
	public class URLEncoder : Java.Lang.Object
	{
		public static string Encode(string s, string enc)
		{
			var sb = new StringBuilder();
			foreach (byte b in Java.Lang.String.Charset(enc).GetBytes(s))
			{
				char c = (char)b;
				if (c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z' || c >= '0' && c <= '9' || c == '.' || c == '-' || c == '*' || c == '_')
					sb.Append(c);
				else if (c == ' ')
					sb.Append('+');
				else
					sb.Append('%').Append(b.ToString("X2"));
			}
			return sb.ToString();
		}
	}
}
