/*
 * Gets a toast service from a view's context; that service shows one message.
 */
namespace DRABEZA.Mobile.Services.Toast
{
	public interface IToast
	{
		void Toast(string message);
	}

	public interface IToastProvider
	{
		IToast GetToastFromViewContext(Xamarin.Forms.View view);
	}
}
