/*
 * Declares a platform service that dials the given phone number.
 */
namespace DRABEZA.Mobile.Services.Dial
{
	public interface IDialer
	{
		void Dial(string phoneNumber);
	}
}
