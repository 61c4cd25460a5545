// Stand-in for java.lang.Exception and IllegalStateException.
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

	public class IllegalStateException : Exception
	{
		public IllegalStateException(string message) : base(message)
		{
		}
	}
}
