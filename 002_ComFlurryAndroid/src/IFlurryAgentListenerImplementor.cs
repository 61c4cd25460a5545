/*
 * Turns a Java session-start callback into a C# event. The constructor creates the Java peer, and
 * each OnSessionStarted call raises Handler with the stored sender and an empty EventArgs. When no
 * handler is attached, the call does nothing.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Flurry.Android {
	[global::Android.Runtime.Register ("mono/com/flurry/android/FlurryAgentListenerImplementor")]
	internal sealed class IFlurryAgentListenerImplementor : Java.Lang.Object, IFlurryAgentListener {
		private object sender;

		public System.EventHandler Handler;

		public IFlurryAgentListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/flurry/android/FlurryAgentListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Finishes the Java construction started in the base call, using the no-argument ()V
			// constructor.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void OnSessionStarted ()
		{
			// The local copy makes the null test and the call use the same delegate.
			var h = Handler;
			if (h != null)
				h (sender, new System.EventArgs ());
		}

		internal static bool __IsEmpty (IFlurryAgentListenerImplementor value)
		{
			// True only when no handler is attached.
			return value.Handler == null;
		}
	}
}
