/*
 * Turns the four Java config-listener callbacks into C# events. Two EventArgs classes carry the
 * boolean that onActivateComplete and onFetchError pass. The implementor is created as a Java peer
 * and holds one handler field per callback, each raised with the stored sender. A callback that
 * has no handler attached is dropped.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Flurry.Android {
	public class FetchErrorEventArgs : System.EventArgs
	{
		public FetchErrorEventArgs (bool p0)
		{
			this.p0 = p0;
		}
		
		/// <summary>
		/// Set only by the constructor; P0 exposes it read-only.
		/// </summary>
		bool p0;
		
		public bool P0 {
			get { return p0; }
		}
	}
	
	public class ActivateCompleteEventArgs : System.EventArgs
	{
		public ActivateCompleteEventArgs (bool p0)
		{
			this.p0 = p0;
		}
		
		bool p0;
		
		public bool P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/flurry/android/FlurryConfigListenerImplementor")]
	internal sealed class IFlurryConfigListenerImplementor : Java.Lang.Object, IFlurryConfigListener {

		private object sender;

		public System.EventHandler<ActivateCompleteEventArgs> OnActivateCompleteHandler;
		public System.EventHandler<FetchErrorEventArgs> OnFetchErrorHandler;
		public System.EventHandler OnFetchNoChangeHandler;
		public System.EventHandler OnFetchSuccessHandler;

		public IFlurryConfigListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/flurry/android/FlurryConfigListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Finishes the Java construction started in the base call before the sender is stored.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public void OnActivateComplete (bool p0)
		{
			// The local copy makes the null test and the call use the same delegate, and each call
			// gets fresh event args.
			var h = OnActivateCompleteHandler;
			if (h != null)
				h (sender, new ActivateCompleteEventArgs (p0));
		}

		public void OnFetchError (bool p0)
		{
			var h = OnFetchErrorHandler;
			if (h != null)
				h (sender, new FetchErrorEventArgs (p0));
		}

		public void OnFetchNoChange ()
		{
			var h = OnFetchNoChangeHandler;
			// Callbacks that carry no value pass an empty EventArgs.
			if (h != null)
				h (sender, new System.EventArgs ());
		}

		public void OnFetchSuccess ()
		{
			var h = OnFetchSuccessHandler;
			if (h != null)
				h (sender, new System.EventArgs ());
		}
		
		internal static bool __IsEmpty (IFlurryConfigListenerImplementor value)
		{
			// True only when all four handler fields are null, so no callback would reach C# code.
			return value.OnActivateCompleteHandler == null && value.OnFetchErrorHandler == null && value.OnFetchNoChangeHandler == null && value.OnFetchSuccessHandler == null;
		}
	}
}
