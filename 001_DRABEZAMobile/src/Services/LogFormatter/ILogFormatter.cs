/*
 * Turns a value of any type into a string for logging.
 */
namespace DRABEZA.Mobile.Services.LogFormatter
{
	public interface ILogFormatter
	{
		string Format<T>(T value);
	}
}
