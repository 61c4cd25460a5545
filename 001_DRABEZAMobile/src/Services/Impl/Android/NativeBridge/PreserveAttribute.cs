using System;
using Android.Content;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using Android.App;
using AndroidX.AppCompat.App;
using Font = Xamarin.Forms.Font;
using DRABEZA.Mobile.Services;
using DRABEZA.Mobile.Inject.Api;


namespace DRABEZA.Mobile.Services.Impl.Android.NativeBridge {
	/// <summary>
	/// A local Preserve attribute defined in this assembly, matched by name. It has no behaviour of
	/// its own.
	/// </summary>
	public sealed class PreserveAttribute : System.Attribute {
		// Summary:
		//     Flag to specify whether all members of a class need to be preserved
		public bool AllMembers;
		// Summary:
		//     Flag to specify whether we should always preserve this method or type.
		//     If false, it will still preserve the type if the assembly that declares it
		//     is being preserved.
		public bool Conditional;
	}
}
