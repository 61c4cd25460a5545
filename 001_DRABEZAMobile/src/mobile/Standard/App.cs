using Xamarin.Forms;

namespace mobile.Standard
{
	/// <summary>
	/// The app's Forms application: one empty page titled with the app's label.
	/// </summary>
	public class App : Xamarin.Forms.Application
	{
		public App(bool argument)
		{
			MainPage = new ContentPage { Title = "TelbeRio" };
		}
	}
}
