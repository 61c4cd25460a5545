using Xamarin.Forms;

namespace mobile.Standard
{
	/// <summary>
	/// The app's Forms application: one empty page titled with the app's label.
	/// </summary>
	public class App : Xamarin.Forms.Application
	{
		/// <summary>
		/// Kept as given; nothing in this code says what it means.
		/// </summary>
		private readonly bool argument;

		public App(bool argument)
		{
			this.argument = argument;
			MainPage = new ContentPage { Title = "TelbeRio" };
		}
	}
}
