using DRABEZA.Mobile.Services.SecretStrings;

namespace DRABEZA.Mobile.Services.Impl.Shared.SecretStrings {
	public class SecretStrings : ISecretStrings {
		/// <summary>
		/// Hands the value back unchanged: the settings hold the values as they are used.
		/// </summary>
		public string Decode(string secret) {
			return secret;
		}
	}
}
