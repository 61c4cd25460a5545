using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Flurry.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryAgentListener']"
	[Register ("com/flurry/android/FlurryAgentListener", "", "Com.Flurry.Android.IFlurryAgentListenerInvoker")]
	public interface IFlurryAgentListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/interface[@name='FlurryAgentListener']/method[@name='onSessionStarted' and count(parameter)=0]"
		[Register ("onSessionStarted", "()V", "GetOnSessionStartedHandler:Com.Flurry.Android.IFlurryAgentListenerInvoker, mobile.Droid.Binding")]
		void OnSessionStarted ();
	}
}
