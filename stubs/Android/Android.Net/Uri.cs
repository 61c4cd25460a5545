// Stand-in for android.net.Uri: the parsed text, unchecked as Android's Uri.parse, or one built from encoded parts.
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

		/// <summary>scheme:ssp#fragment with the parts encoded, so a '#' in the scheme-specific part stays in it.</summary>
		public static Uri FromParts(string scheme, string ssp, string fragment) =>
			new StringUri(scheme + ":" + System.Uri.EscapeDataString(ssp) + (fragment == null ? "" : "#" + System.Uri.EscapeDataString(fragment)));

		public override string ToString() => text;

		sealed class StringUri : Uri
		{
			public StringUri(string text) : base(text)
			{
			}
		}
	}
}
