/*
 * Exposes the Java FlurryAgent API and its FlurryAgentListener callback to C# through JNI.
 * FlurryAgent's static methods and Builder's instance methods each pack their arguments into a
 * stack-allocated JniArgumentValue array, call the Java method found by its name-and-signature key
 * in a shared _members table, and then free any local references they created.
 * IFlurryAgentListenerInvoker works in both directions: a C# call to OnSessionStarted on a Java
 * listener goes out through a cached method ID, while a Java call into a C# implementation comes
 * in through n_OnSessionStarted, which is reached via the handler getter named in the interface's
 * Register attribute. Builder's With methods return a Builder, so calls can be chained before
 * Build.
 */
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
		/// Holds the JNI type and member lookups for the listener's Java type; java_class_ref and
		/// ThresholdType both read from it, and every invoker instance shares it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryAgentListener", typeof (IFlurryAgentListenerInvoker));

		/// <summary>
		/// Handle of the interface type itself, read only by Validate to type-check incoming
		/// handles; unlike class_ref it is static and Dispose never deletes it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports class_ref, the wrapped object's own runtime class, rather than the interface
		/// type held in _members.
		/// </summary>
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

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// released in Dispose; OnSessionStarted looks up its method ID on this class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Wraps a raw handle as the interface, reusing a live peer for it when one exists;
		/// transfer tells the wrapper whether it takes over the handle's reference.
		/// </summary>
		public static Com.Flurry.Android.IFlurryAgentListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Flurry.Android.IFlurryAgentListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a Java object that does not
		/// implement FlurryAgentListener is rejected with an InvalidCastException naming its actual
		/// Java class, and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.flurry.android.FlurryAgentListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Skips the delete when no reference is held, so a second Dispose call is harmless.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroed so that a repeated Dispose, or a later ThresholdClass read, does not see a
			// freed handle.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFlurryAgentListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current JNI call
			// frame, so it is promoted to a global reference that outlives this constructor and is
			// then freed from the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built on first request and reused afterwards; keeping it in a static field also keeps
		/// the delegate reachable while Java can still call through it.
		/// </summary>
		static Delegate cb_onSessionStarted;
		#pragma warning disable 0169
		/// <summary>
		/// Found by the name given in the Register attribute on
		/// IFlurryAgentListener.OnSessionStarted rather than called directly, which is why the
		/// unused-member warning is suppressed around it.
		/// </summary>
		static Delegate GetOnSessionStartedHandler ()
		{
			if (cb_onSessionStarted == null)
				cb_onSessionStarted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSessionStarted);
			return cb_onSessionStarted;
		}

		/// <summary>
		/// Entry point for Java calls into a C# listener: jnienv is the calling thread's JNI
		/// environment and native__this is the Java object. Its managed peer is looked up with
		/// DoNotTransfer because that reference belongs to the Java caller.
		/// </summary>
		static void n_OnSessionStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Flurry.Android.IFlurryAgentListener __this = global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.IFlurryAgentListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSessionStarted ();
		}
		#pragma warning restore 0169

		IntPtr id_onSessionStarted;
		/// <summary>
		/// Handles the opposite direction, a C# caller invoking a Java listener. The method ID for
		/// onSessionStarted with signature "()V" (no arguments, void result) is looked up once on
		/// class_ref and cached in id_onSessionStarted.
		/// </summary>
		public void OnSessionStarted ()
		{
			if (id_onSessionStarted == IntPtr.Zero)
				id_onSessionStarted = JNIEnv.GetMethodID (class_ref, "onSessionStarted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onSessionStarted);
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent']"
	[global::Android.Runtime.Register ("com/flurry/android/FlurryAgent", DoNotGenerateAcw=true)]
	public sealed partial class FlurryAgent : global::Java.Lang.Object {
		/// <summary>
		/// Static lookup table for the Java FlurryAgent class; each static method below calls
		/// through its StaticMethods using a key of the form name.signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryAgent", typeof (FlurryAgent));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java handle without running a Java constructor; this class declares no
		/// public constructor.
		/// </summary>
		internal FlurryAgent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent']/method[@name='logEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("logEvent", "(Ljava/lang/String;)Lcom/flurry/android/FlurryEventRecordStatus;", "")]
		public static unsafe global::Com.Flurry.Android.FlurryEventRecordStatus? LogEvent (string? p0)
		{
			// The key joins the Java method name with its JNI signature: "(Ljava/lang/String;)"
			// means one String argument, and the part after ")" names the return type, a
			// FlurryEventRecordStatus object.
			const string __id = "logEvent.(Ljava/lang/String;)Lcom/flurry/android/FlurryEventRecordStatus;";
			// Copies the C# string into a new Java string held as a local reference, which the
			// finally block frees whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns it, so nothing here deletes it; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryEventRecordStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent']/method[@name='logEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("logEvent", "(Ljava/lang/String;Ljava/util/Map;)Lcom/flurry/android/FlurryEventRecordStatus;", "")]
		public static unsafe global::Com.Flurry.Android.FlurryEventRecordStatus? LogEvent (string? p0, global::System.Collections.Generic.IDictionary<string, string>? p1)
		{
			// Same call as the one-argument LogEvent, with a java.util.Map as a second parameter
			// and the same FlurryEventRecordStatus return type.
			const string __id = "logEvent.(Ljava/lang/String;Ljava/util/Map;)Lcom/flurry/android/FlurryEventRecordStatus;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The map is copied into a new Java map whose local reference is freed below.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryEventRecordStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the dictionary reachable until the Java call and the reference cleanup
				// above have finished.
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent']/method[@name='setReportLocation' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setReportLocation", "(Z)V", "")]
		public static unsafe void SetReportLocation (bool p0)
		{
			// JNI signature "(Z)V" means one boolean argument and a void result; a boolean needs
			// no JNI reference, so nothing has to be freed.
			const string __id = "setReportLocation.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent']/method[@name='onStartSession' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("onStartSession", "(Landroid/content/Context;)V", "")]
		public static unsafe void OnStartSession (global::Android.Content.Context? p0)
		{
			const string __id = "onStartSession.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is passed to Java as a zero handle; otherwise the Context's
				// existing JNI handle is passed as-is, so no new reference is created or freed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the Context wrapper from being collected and finalized while Java is still
				// using its handle during the call.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent']/method[@name='onEndSession' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("onEndSession", "(Landroid/content/Context;)V", "")]
		public static unsafe void OnEndSession (global::Android.Content.Context? p0)
		{
			// Same pattern as OnStartSession, calling Java onEndSession with identical handling of
			// the Context argument.
			const string __id = "onEndSession.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']"
		[global::Android.Runtime.Register ("com/flurry/android/FlurryAgent$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Separate lookup table for the nested Java class, named with the JNI "$" separator
			/// for inner classes; inside Builder it hides FlurryAgent's _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryAgent$Builder", typeof (Builder));

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Builder handle without running a Java constructor.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/constructor[@name='FlurryAgent.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle means a Java object is already bound to this peer, so no second
				// Java instance is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Creation runs in three steps: allocate the Java object for this runtime type
					// (GetType, so a C# subclass gets its own Java class), bind its handle to this
					// peer and take ownership of the local reference, then run the Java "()V"
					// constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/method[@name='withDataSaleOptOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("withDataSaleOptOut", "(Z)Lcom/flurry/android/FlurryAgent$Builder;", "")]
			public unsafe global::Com.Flurry.Android.FlurryAgent.Builder? WithDataSaleOptOut (bool p0)
			{
				// The signature "(Z)Lcom/flurry/android/FlurryAgent$Builder;" takes a boolean and
				// returns a Builder, which is what allows calls to be chained.
				const string __id = "withDataSaleOptOut.(Z)Lcom/flurry/android/FlurryAgent$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// The Java builder returns itself, so GetObject hands back this same peer.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryAgent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/method[@name='withCaptureUncaughtExceptions' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("withCaptureUncaughtExceptions", "(Z)Lcom/flurry/android/FlurryAgent$Builder;", "")]
			public unsafe global::Com.Flurry.Android.FlurryAgent.Builder? WithCaptureUncaughtExceptions (bool p0)
			{
				const string __id = "withCaptureUncaughtExceptions.(Z)Lcom/flurry/android/FlurryAgent$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// The call is made as a virtual call, so a Java override of
					// withCaptureUncaughtExceptions in a subclass would be the one that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryAgent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/method[@name='withIncludeBackgroundSessionsInMetrics' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("withIncludeBackgroundSessionsInMetrics", "(Z)Lcom/flurry/android/FlurryAgent$Builder;", "")]
			public unsafe global::Com.Flurry.Android.FlurryAgent.Builder? WithIncludeBackgroundSessionsInMetrics (bool p0)
			{
				const string __id = "withIncludeBackgroundSessionsInMetrics.(Z)Lcom/flurry/android/FlurryAgent$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryAgent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/method[@name='withLogLevel' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withLogLevel", "(I)Lcom/flurry/android/FlurryAgent$Builder;", "")]
			public unsafe global::Com.Flurry.Android.FlurryAgent.Builder? WithLogLevel (int p0)
			{
				// Signature "(I)" means the int is passed to Java unchanged; nothing on this side
				// checks its range.
				const string __id = "withLogLevel.(I)Lcom/flurry/android/FlurryAgent$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryAgent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/method[@name='withPerformanceMetrics' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withPerformanceMetrics", "(I)Lcom/flurry/android/FlurryAgent$Builder;", "")]
			public unsafe global::Com.Flurry.Android.FlurryAgent.Builder? WithPerformanceMetrics (int p0)
			{
				// Also takes an int that is sent unchanged, and returns the Builder for chaining.
				const string __id = "withPerformanceMetrics.(I)Lcom/flurry/android/FlurryAgent$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryAgent.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryAgent.Builder']/method[@name='build' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
			[Register ("build", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
			public unsafe void Build (global::Android.Content.Context? p0, string? p1)
			{
				const string __id = "build.(Landroid/content/Context;Ljava/lang/String;)V";
				// Only the string needs a new local reference; the Context goes by its existing
				// handle, or as a zero handle when null.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue (native_p1);
					// The signature "(Landroid/content/Context;Ljava/lang/String;)V" returns void,
					// so there is nothing to wrap.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// On both the success path and the exception path, frees the Java string and
					// keeps the Context alive until after the call.
					JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p0);
				}
			}
		}
	}
}
