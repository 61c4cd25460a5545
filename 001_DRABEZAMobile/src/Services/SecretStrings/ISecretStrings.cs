/*
 * Declares a single call that decodes a given string.
 */
namespace DRABEZA.Mobile.Services.SecretStrings
{
	public interface ISecretStrings
	{
		string Decode(string secret);
	}
}
