// Stand-in for java.lang.Exception.
namespace Java.Lang
{
	public class Exception : Throwable
	{
		public Exception()
		{
		}

		public Exception(string message) : base(message)
		{
		}
	}
}
