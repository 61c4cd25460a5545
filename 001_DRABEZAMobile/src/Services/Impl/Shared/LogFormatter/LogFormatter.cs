using DRABEZA.Mobile.Services.LogFormatter;

namespace DRABEZA.Mobile.Services.Impl.Shared.LogFormatter {
	public class LogFormatter : ILogFormatter {
		/// <summary>
		/// The value's own text; an exception's text holds its type, message, inner exceptions and
		/// stack trace.
		/// </summary>
		public string Format<T>(T value) {
			return value == null ? "null" : value.ToString();
		}
	}
}
