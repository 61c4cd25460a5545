using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Flurry.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.flurry.android']/interface[@name='Constants']"
	[Register ("com/flurry/android/Constants", "", "Com.Flurry.Android.IConstantsInvoker")]
	public partial interface IConstants : IJavaObject, IJavaPeerable {
	}
}
