// Stand-in for java.io.Writer: a character sink.
namespace Java.IO
{
	public abstract class Writer : Java.Lang.Object
	{
		internal abstract void Write(string s);
	}
}
