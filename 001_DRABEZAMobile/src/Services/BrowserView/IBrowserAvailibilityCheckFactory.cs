/*
 * A factory that is initialized with native context objects and then hands out a browser
 * availability check.
 */
namespace DRABEZA.Mobile.Services.BrowserView
{
	public interface IBrowserAvailibilityCheckFactory
	{
		IBrowserAvailibilityCheck AvailibilityCheck { get; }
		void Initialize(params object[] nativeContextObjects);
	}

	public interface IBrowserAvailibilityCheck
	{
		void CheckIfAvailiable();
	}
}
