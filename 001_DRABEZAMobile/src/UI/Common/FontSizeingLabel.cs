using Xamarin.Forms;

namespace DRABEZA.Mobile.UI.Common
{
	/// <summary>
	/// A one-line label whose text shrinks to fit its width.
	/// </summary>
	public class FontSizeingLabel : Label
	{
	}
}
