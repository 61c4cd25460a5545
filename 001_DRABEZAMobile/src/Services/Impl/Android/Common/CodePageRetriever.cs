/*
 * Returns the Windows-1252 encoding by asking CodePagesEncodingProvider for it directly, so this
 * works whether or not the provider was registered with Encoding.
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
	public class CodePageRetriever : ICodePageRetriever {
		public CodePageRetriever() { }

		public Encoding Windows1252 { get { return CodePagesEncodingProvider.Instance.GetEncoding(1252); } }
	}
}
