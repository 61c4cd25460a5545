using System;
using DRABEZA.Mobile.Services.Common;

namespace DRABEZA.Mobile.Services.Impl.Shared.Common {
	public class URLTranslater : IURLTranslater {
		/// <summary>
		/// Documents whose path ends in ".pdf", in any case, open in the online viewer.
		/// </summary>
		public bool ShouldTranslateURL(Uri url) {
			return url.AbsolutePath.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase);
		}
	}
}
