using Xamarin.Forms;

namespace DRABEZA.Mobile.UI.Common
{
	/// <summary>
	/// A label shown on Lines lines; -1 keeps the default line handling.
	/// </summary>
	public class MultiLineLabel : Label
	{
		public int Lines { get; set; } = -1;
	}
}
