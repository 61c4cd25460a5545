/*
 * Registers the code-pages encoding provider with System.Text.Encoding at most once per registrar
 * instance. After that, encodings such as Windows-1252 can be obtained by code page number.
 */
using System.Text;
using Android.Content;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using Android.App;
using AndroidX.AppCompat.App;
using Font = Xamarin.Forms.Font;
using DRABEZA.Mobile.Services;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.Common;

namespace DRABEZA.Mobile.Services.Impl.Android.Common {
	public class CodePageRegistrar : ICodePageRegistrar {
		private bool _registered;
		public CodePageRegistrar() { }

		public void Register() {
			// Locking on the instance makes the check and the set a single step, so concurrent
			// first calls cannot both register.
			lock (this) {
				if (!this._registered) {
					System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
					this._registered = true;
				}
			}
		}
	}
}
