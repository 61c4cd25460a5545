/*
 * Declares the C# form of a Java listener with four callbacks, and an invoker that wraps a Java
 * object implementing it so C# can call that object. Calls run in two directions. A C# call on the
 * invoker resolves its Java method ID once, against the wrapped object's class, then calls into
 * Java through JNI. A call from Java into a C# implementation arrives through a static n_ method,
 * whose delegate is built once by the Get…Handler method named in that callback's Register
 * attribute. The invoker keeps a global reference to the object's Java class, made in the
 * constructor and released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Flurry.Android
{
	// The IFlurryConfigListener interface requires the presence of the following:
	//   public void OnActivateComplete (boolean p0);
	//   public void OnFetchError (boolean p0);
	//   public void OnFetchNoChange ();
	//   public void OnFetchSuccess ();

	// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryConfigListener']"
	[Register ("com/flurry/android/FlurryConfigListener", "", "Com.Flurry.Android.IFlurryConfigListenerInvoker")]
	public partial interface IFlurryConfigListener : IJavaObject, IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryConfigListener']/method[@name='onActivateComplete' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onActivateComplete", "(Z)V", "GetOnActivateComplete_ZHandler:Com.Flurry.Android.IFlurryConfigListenerInvoker, mobile.Droid.Binding")]
		void OnActivateComplete (bool p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryConfigListener']/method[@name='onFetchError' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onFetchError", "(Z)V", "GetOnFetchError_ZHandler:Com.Flurry.Android.IFlurryConfigListenerInvoker, mobile.Droid.Binding")]
		void OnFetchError (bool p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryConfigListener']/method[@name='onFetchNoChange' and count(parameter)=0]"
		[Register ("onFetchNoChange", "()V", "GetOnFetchNoChangeHandler:Com.Flurry.Android.IFlurryConfigListenerInvoker, mobile.Droid.Binding")]
		void OnFetchNoChange ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryConfigListener']/method[@name='onFetchSuccess' and count(parameter)=0]"
		[Register ("onFetchSuccess", "()V", "GetOnFetchSuccessHandler:Com.Flurry.Android.IFlurryConfigListenerInvoker, mobile.Droid.Binding")]
		void OnFetchSuccess ();
	}
	[global::Android.Runtime.RegisterAttribute ("com/flurry/android/FlurryConfigListener", DoNotGenerateAcw=true)]
	internal partial class IFlurryConfigListenerInvoker : global::Java.Lang.Object, global::Com.Flurry.Android.IFlurryConfigListener {
		/// <summary>
		/// Peer-member table for the Java interface; java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryConfigListener", typeof (IFlurryConfigListenerInvoker));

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

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not of the interface. The
		/// constructor sets it, Dispose zeroes it, and every GetMethodID lookup below uses it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for a JNI handle; transfer decides whether the caller's
		/// reference is taken over.
		/// </summary>
		public static Com.Flurry.Android.IFlurryConfigListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Flurry.Android.IFlurryConfigListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. A Java object that does not implement
		/// the interface therefore throws InvalidCastException instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.flurry.android.FlurryConfigListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete stops a second Dispose from deleting the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFlurryConfigListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid during the current JNI
			// call. Promoting it to a global reference and then deleting the local one keeps
			// class_ref usable later without leaking a local slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate that the runtime takes from GetOnActivateComplete_ZHandler when it binds Java
		/// onActivateComplete to managed code. The null check builds it only once, and the other
		/// three callbacks follow the same pattern.
		/// </summary>
		static Delegate cb_onActivateComplete_Z;
		#pragma warning disable 0169
		static Delegate GetOnActivateComplete_ZHandler ()
		{
			if (cb_onActivateComplete_Z == null)
				cb_onActivateComplete_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnActivateComplete_Z);
			return cb_onActivateComplete_Z;
		}

		/// <summary>
		/// Called from Java. It finds the managed object for native__this without taking ownership
		/// of the handle, then passes the boolean to its C# OnActivateComplete.
		/// </summary>
		static void n_OnActivateComplete_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Flurry.Android.IFlurryConfigListener __this = global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.IFlurryConfigListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnActivateComplete (p0);
		}
		#pragma warning restore 0169

		IntPtr id_onActivateComplete_Z;
		/// <summary>
		/// Looks up the method ID on the first call and caches it in the field. A one-slot JValue
		/// array on the stack carries the boolean as the single argument of the (Z)V signature.
		/// </summary>
		public unsafe void OnActivateComplete (bool p0)
		{
			if (id_onActivateComplete_Z == IntPtr.Zero)
				id_onActivateComplete_Z = JNIEnv.GetMethodID (class_ref, "onActivateComplete", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onActivateComplete_Z, __args);
		}

		/// <summary>
		/// Cached delegate for onFetchError, built on first request like cb_onActivateComplete_Z.
		/// </summary>
		static Delegate cb_onFetchError_Z;
		#pragma warning disable 0169
		static Delegate GetOnFetchError_ZHandler ()
		{
			if (cb_onFetchError_Z == null)
				cb_onFetchError_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnFetchError_Z);
			return cb_onFetchError_Z;
		}

		/// <summary>
		/// Same path as n_OnActivateComplete_Z, ending in the managed OnFetchError.
		/// </summary>
		static void n_OnFetchError_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Flurry.Android.IFlurryConfigListener __this = global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.IFlurryConfigListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFetchError (p0);
		}
		#pragma warning restore 0169

		IntPtr id_onFetchError_Z;
		/// <summary>
		/// Same steps as OnActivateComplete, for the Java onFetchError method.
		/// </summary>
		public unsafe void OnFetchError (bool p0)
		{
			if (id_onFetchError_Z == IntPtr.Zero)
				id_onFetchError_Z = JNIEnv.GetMethodID (class_ref, "onFetchError", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onFetchError_Z, __args);
		}

		/// <summary>
		/// Cached delegate for the argument-less onFetchNoChange callback.
		/// </summary>
		static Delegate cb_onFetchNoChange;
		#pragma warning disable 0169
		static Delegate GetOnFetchNoChangeHandler ()
		{
			if (cb_onFetchNoChange == null)
				cb_onFetchNoChange = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFetchNoChange);
			return cb_onFetchNoChange;
		}

		static void n_OnFetchNoChange (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Flurry.Android.IFlurryConfigListener __this = global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.IFlurryConfigListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFetchNoChange ();
		}
		#pragma warning restore 0169

		IntPtr id_onFetchNoChange;
		/// <summary>
		/// The ()V signature takes no arguments, so CallVoidMethod is called without an argument
		/// array.
		/// </summary>
		public unsafe void OnFetchNoChange ()
		{
			if (id_onFetchNoChange == IntPtr.Zero)
				id_onFetchNoChange = JNIEnv.GetMethodID (class_ref, "onFetchNoChange", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onFetchNoChange);
		}

		/// <summary>
		/// Cached delegate for onFetchSuccess, created on first request.
		/// </summary>
		static Delegate cb_onFetchSuccess;
		#pragma warning disable 0169
		static Delegate GetOnFetchSuccessHandler ()
		{
			if (cb_onFetchSuccess == null)
				cb_onFetchSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFetchSuccess);
			return cb_onFetchSuccess;
		}

		static void n_OnFetchSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Flurry.Android.IFlurryConfigListener __this = global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.IFlurryConfigListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnFetchSuccess ();
		}
		#pragma warning restore 0169

		IntPtr id_onFetchSuccess;
		/// <summary>
		/// Resolves the ID once, then calls the Java method with no arguments, like
		/// OnFetchNoChange.
		/// </summary>
		public unsafe void OnFetchSuccess ()
		{
			if (id_onFetchSuccess == IntPtr.Zero)
				id_onFetchSuccess = JNIEnv.GetMethodID (class_ref, "onFetchSuccess", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onFetchSuccess);
		}
	}
}
