/*
 * Supplies Android's value for a platform constant: the CSS font scale is the fixed keyword
 * "medium", whatever the device's font settings are.
 */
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
	public class AndroidSysConstants : ISysConstants {
        public AndroidSysConstants() { }
        public string CSSFontScale { get { return "medium"; } }
    }
}
