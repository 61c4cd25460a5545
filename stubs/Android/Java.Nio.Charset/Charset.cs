// Stand-in for java.nio.charset.Charset: a named charset.
namespace Java.Nio.Charset
{
	public abstract class Charset : Java.Lang.Object
	{
		readonly string name;

		Charset(string name)
		{
			this.name = name;
		}

		public override string ToString() => name;

		internal static readonly Charset Utf8 = new Named("UTF-8");

		sealed class Named : Charset
		{
			public Named(string name) : base(name)
			{
			}
		}
	}
}
