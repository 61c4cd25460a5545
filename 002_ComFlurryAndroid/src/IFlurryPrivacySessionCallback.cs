using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Flurry.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryPrivacySession.Callback']"
	[Register ("com/flurry/android/FlurryPrivacySession$Callback", "", "Com.Flurry.Android.IFlurryPrivacySessionCallbackInvoker")]
	public interface IFlurryPrivacySessionCallback : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryPrivacySession.Callback']/method[@name='failure' and count(parameter)=0]"
		[Register ("failure", "()V", "GetFailureHandler:Com.Flurry.Android.IFlurryPrivacySessionCallbackInvoker, mobile.Droid.Binding")]
		void Failure ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryPrivacySession.Callback']/method[@name='success' and count(parameter)=0]"
		[Register ("success", "()V", "GetSuccessHandler:Com.Flurry.Android.IFlurryPrivacySessionCallbackInvoker, mobile.Droid.Binding")]
		void Success ();
	}
}
