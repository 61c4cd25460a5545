using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Flurry.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryConfigListener']"
	[Register ("com/flurry/android/FlurryConfigListener", "", "Com.Flurry.Android.IFlurryConfigListenerInvoker")]
	public interface IFlurryConfigListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryConfigListener']/method[@name='onActivateComplete' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onActivateComplete", "(Z)V", "GetOnActivateComplete_ZHandler:Com.Flurry.Android.IFlurryConfigListenerInvoker, mobile.Droid.Binding")]
		void OnActivateComplete (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryConfigListener']/method[@name='onFetchError' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onFetchError", "(Z)V", "GetOnFetchError_ZHandler:Com.Flurry.Android.IFlurryConfigListenerInvoker, mobile.Droid.Binding")]
		void OnFetchError (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryConfigListener']/method[@name='onFetchNoChange' and count(parameter)=0]"
		[Register ("onFetchNoChange", "()V", "GetOnFetchNoChangeHandler:Com.Flurry.Android.IFlurryConfigListenerInvoker, mobile.Droid.Binding")]
		void OnFetchNoChange ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryConfigListener']/method[@name='onFetchSuccess' and count(parameter)=0]"
		[Register ("onFetchSuccess", "()V", "GetOnFetchSuccessHandler:Com.Flurry.Android.IFlurryConfigListenerInvoker, mobile.Droid.Binding")]
		void OnFetchSuccess ();
	}
}
