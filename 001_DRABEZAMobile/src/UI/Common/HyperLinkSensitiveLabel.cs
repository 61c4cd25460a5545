using Xamarin.Forms;

namespace DRABEZA.Mobile.UI.Common
{
	/// <summary>
	/// A label whose web addresses, e-mail addresses, phone numbers and map addresses are links.
	/// </summary>
	public class HyperLinkSensitiveLabel : Label
	{
	}
}
