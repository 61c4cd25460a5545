/*
 * Test activity that starts the Forms app around a page type T. It initialises Forms and the
 * injector, and hands itself to the native bridge factory as its Android Context. It then sets up
 * encrypted preferences storage and loads an App<T>.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Inject.Android;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.UI.Test;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace DRABEZA.Mobile.UI.Impl.Android.Test
{
	///<summary>
	///base activity used for testing. works very similarly to 
	///[AndroidMainActivity]1
	///</summary>
	public class GenericTestActivity<T> : FormsAppCompatActivity where T : ContentPage, new()
	{
		/// <summary>
		/// Static shortcut that reads ServicesLink.Services on every access.
		/// </summary>
		private static DRABEZA.Mobile.Inject.Inject Services => ServicesLink.Services;

		App<T> app;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			Xamarin.Forms.Forms.Init(this, savedInstanceState);
		
			// The bridge factory fetched next must implement IContextInitializer, or the cast
			// throws InvalidCastException.
			AndroidInject.Init();

			((IContextInitializer)Services.Get<INativeBridgeFactory>()).addInitializationObject(this);

			EncryptedPreferencesStorageProvider.InitializeProvider(ApplicationContext);
			
			
			app = new App<T>();
			LoadApplication(app);
		}
		class PurpleApp : Xamarin.Forms.Application
		{
			public PurpleApp()
			{
				MainPage = new ContentPage()
				{
					BackgroundColor = Color.Purple,
					Content = new StackLayout()
					{
						BackgroundColor = Color.Purple
					}
				};
			}
		}
	}
}
