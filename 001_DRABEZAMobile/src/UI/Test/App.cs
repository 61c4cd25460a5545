using Xamarin.Forms;

namespace DRABEZA.Mobile.UI.Test
{
	/// <summary>
	/// An application that shows one page of type T.
	/// </summary>
	public class App<T> : Xamarin.Forms.Application where T : ContentPage, new()
	{
		public App()
		{
			MainPage = new T();
		}
	}
}
