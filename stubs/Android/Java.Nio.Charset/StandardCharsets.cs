// Stand-in for java.nio.charset.StandardCharsets.
namespace Java.Nio.Charset
{
	public sealed class StandardCharsets : Java.Lang.Object
	{
		StandardCharsets()
		{
		}

		public static Charset Utf8 => Charset.Utf8;
	}
}
