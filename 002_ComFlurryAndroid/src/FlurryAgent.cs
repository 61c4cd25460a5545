using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Flurry.Android
{
	// The IFlurryAgentListener interface requires the presence of the following:
	//   public void OnSessionStarted ();

	// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgentListener']"
	[Register ("com/flurry/android/FlurryAgentListener", "", "Com.Flurry.Android.IFlurryAgentListenerInvoker")]
	public partial interface IFlurryAgentListener : IJavaObject, IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgentListener']/method[@name='onSessionStarted' and count(parameter)=0]"
		[Register ("onSessionStarted", "()V", "GetOnSessionStartedHandler:Com.Flurry.Android.IFlurryAgentListenerInvoker, mobile.Droid.Binding")]
		void OnSessionStarted ();
	}

	[global::Android.Runtime.RegisterAttribute ("com/flurry/android/FlurryAgentListener", DoNotGenerateAcw=true)]
	internal partial class IFlurryAgentListenerInvoker : global::Java.Lang.Object, global::Com.Flurry.Android.IFlurryAgentListener {
		/// <summary>
		/// Binds this invoker to the Java listener interface. java_class_ref and ThresholdType both
		/// read from this.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryAgentListener", typeof (IFlurryAgentListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static Com.Flurry.Android.IFlurryAgentListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Flurry.Android.IFlurryAgentListener> (handle, transfer);
		}

		/// <summary>
		/// This runs before the base constructor stores the handle. A handle whose Java object does
		/// not implement the listener throws InvalidCastException, and no peer is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.flurry.android.FlurryAgentListener"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference taken in the constructor. Zeroing it means a second
		/// Dispose skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFlurryAgentListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Uses the runtime class of the actual object, which may be an implementing class
			// rather than the interface. A local reference dies when the JNI frame returns, so it
			// is promoted to a global reference and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onSessionStarted;
		#pragma warning disable 0169
		static Delegate GetOnSessionStartedHandler ()
		{
			// Created once and kept in a static field so the delegate stays reachable while Java
			// holds the registered native method.
			if (cb_onSessionStarted == null)
				cb_onSessionStarted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSessionStarted);
			return cb_onSessionStarted;
		}

		static void n_OnSessionStarted (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller owns native__this, so the wrapper must not delete it.
			global::Com.Flurry.Android.IFlurryAgentListener __this = global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.IFlurryAgentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSessionStarted ();
		}
		#pragma warning restore 0169

		IntPtr id_onSessionStarted;
		public void OnSessionStarted ()
		{
			// The method ID is looked up on the first call only and cached for this instance. It
			// relies on class_ref from the constructor.
			if (id_onSessionStarted == IntPtr.Zero)
				id_onSessionStarted = JNIEnv.GetMethodID (class_ref, "onSessionStarted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onSessionStarted);
		}
	}
}
