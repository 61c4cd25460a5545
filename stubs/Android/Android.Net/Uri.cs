// Stand-in for android.net.Uri: the parsed text, unchecked as Android's Uri.parse.
namespace Android.Net
{
	public abstract class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri(string text)
		{
			this.text = text;
		}

		public static Uri Parse(string uriString) => new StringUri(uriString);

		public override string ToString() => text;

		sealed class StringUri : Uri
		{
			public StringUri(string text) : base(text)
			{
			}
		}
	}
}
