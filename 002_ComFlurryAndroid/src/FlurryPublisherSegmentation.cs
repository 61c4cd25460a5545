/*
 * Binds the Java FlurryPublisherSegmentation class and its nested FetchListener interface to C#.
 * Static members on FlurryPublisherSegmentation start a fetch, report whether it has finished,
 * read the fetched data as a string-to-string dictionary, and register or unregister listeners,
 * each through the shared _members lookup table. IFetchListenerInvoker forwards C# calls to a Java
 * listener and also supplies n_OnFetched, through which Java calls reach C# implementations.
 * IFetchListenerImplementor is one such implementation: it turns OnFetched into an EventHandler
 * call that carries the map inside FetchEventArgs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Flurry.Android
{	
	public partial class FlurryPublisherSegmentation {
			public partial class FetchEventArgs : global::System.EventArgs {
				/// <summary>
				/// Holds the map passed to OnFetched exactly as given, which may be null; P0
				/// returns that same reference.
				/// </summary>
				IDictionary<string, string>? p0;

				public FetchEventArgs (IDictionary<string, string>? p0) : base ()
				{
					this.p0 = p0;
				}

				public IDictionary<string, string>? P0 {
					get { return p0; }
				}
		}

		[Register ("mono/com/flurry/android/FlurryPublisherSegmentation_FetchListenerImplementor")]
		internal sealed partial class IFetchListenerImplementor : global::Java.Lang.Object, global::Com.Flurry.Android.FlurryPublisherSegmentation.IFetchListener
		{
			/// <summary>
			/// Passed as the sender to every Handler call; fixed at construction.
			/// </summary>
			object sender;

			/// <summary>
			/// The base constructor receives a new local reference to an instance of the registered
			/// Java class and takes ownership of it; FinishCreateInstance then runs that class's
			/// no-argument constructor on the handle.
			/// </summary>
			public IFetchListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/flurry/android/FlurryPublisherSegmentation_FetchListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}
			
			/// <summary>
			/// A public field, so callers add or remove delegates on it directly; null means there
			/// are no subscribers.
			/// </summary>
			public EventHandler<Com.Flurry.Android.FlurryPublisherSegmentation.FetchEventArgs>? Handler;
			public void OnFetched (System.Collections.Generic.IDictionary<string, string>? p0)
			{
				// Copied to a local first, so a concurrent removal between the null check and the
				// call cannot leave a null delegate to invoke.
				var __h = Handler;
				if (__h != null)
					__h (sender, new Com.Flurry.Android.FlurryPublisherSegmentation.FetchEventArgs (p0));
			}
			
			/// <summary>
			/// True when no delegate remains attached, for example after the last handler has been
			/// removed.
			/// </summary>
			internal static bool __IsEmpty (IFetchListenerImplementor value)
			{
				return value.Handler == null;
			}
		}


		// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPublisherSegmentation$FetchListener']"
		[Register ("com/flurry/android/FlurryPublisherSegmentation$FetchListener", "", "Com.Flurry.Android.FlurryPublisherSegmentation/IFetchListenerInvoker")]
		public partial interface IFetchListener : IJavaObject, IJavaPeerable {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPublisherSegmentation']/interface[@name='FlurryPublisherSegmentation.FetchListener']/method[@name='onFetched' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
			[Register ("onFetched", "(Ljava/util/Map;)V", "GetOnFetched_Ljava_util_Map_Handler:Com.Flurry.Android.FlurryPublisherSegmentation/IFetchListenerInvoker, mobile.Droid.Binding")]
			void OnFetched (IDictionary <string, string>? p0);
		}

		[global::Android.Runtime.RegisterAttribute ("com/flurry/android/FlurryPublisherSegmentation$FetchListener", DoNotGenerateAcw=true)]
		internal partial class IFetchListenerInvoker : global::Java.Lang.Object, global::Com.Flurry.Android.FlurryPublisherSegmentation.IFetchListener {
			/// <summary>
			/// Lookup table for the nested Java interface, named with "$"; java_class_ref reads its
			/// type handle for Validate.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryPublisherSegmentation$FetchListener", typeof (IFetchListenerInvoker));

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
				// Reports the wrapped object's own runtime class held in class_ref, not the
				// interface type.
				get { return class_ref; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference created in the constructor and deleted in Dispose; OnFetched
			/// resolves its method ID against it.
			/// </summary>
			IntPtr class_ref;

			public static Com.Flurry.Android.FlurryPublisherSegmentation.IFetchListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Flurry.Android.FlurryPublisherSegmentation.IFetchListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a Java object that does not implement
			/// FetchListener fails with an InvalidCastException before any wrapper exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					                                JNIEnv.GetClassNameFromInstance (handle), "com.flurry.android.FlurryPublisherSegmentation.FetchListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global reference at most once, because it is zeroed afterwards and a
				// repeated Dispose finds nothing to free.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IFetchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference from GetObjectClass is promoted to a global one that
				// lasts as long as this invoker, and the local one is then freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Created on first request and kept in a static field, which also keeps the delegate
			/// reachable while Java may call it.
			/// </summary>
			static Delegate cb_onFetched_Ljava_util_Map_;
#pragma warning disable 0169
			/// <summary>
			/// Found by the name given in the Register attribute on IFetchListener.OnFetched, which
			/// is why the unused-member warning is suppressed around it.
			/// </summary>
			static Delegate GetOnFetched_Ljava_util_Map_Handler ()
			{
				if (cb_onFetched_Ljava_util_Map_ == null)
					cb_onFetched_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFetched_Ljava_util_Map_);
				return cb_onFetched_Ljava_util_Map_;
			}

			/// <summary>
			/// Entry point for Java calls into C#: the listener object and the map both belong to
			/// the Java caller, so both are wrapped with DoNotTransfer and neither reference is
			/// freed here.
			/// </summary>
			static void n_OnFetched_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Flurry.Android.FlurryPublisherSegmentation.IFetchListener __this = global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryPublisherSegmentation.IFetchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// FromJniHandle wraps the Java map as a dictionary; the ! only silences the
				// nullable warning and does not check for null.
				global::System.Collections.Generic.IDictionary<string, string>? p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnFetched (p0);
			}
#pragma warning restore 0169

			IntPtr id_onFetched_Ljava_util_Map_;
			/// <summary>
			/// Handles the C#-to-Java direction: the method ID for onFetched with signature
			/// "(Ljava/util/Map;)V" (one Map argument, void result) is looked up once on class_ref
			/// and cached.
			/// </summary>
			public unsafe void OnFetched (IDictionary<string, string>? p0)
			{
				if (id_onFetched_Ljava_util_Map_ == IntPtr.Zero)
					id_onFetched_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "onFetched", "(Ljava/util/Map;)V");
				// Copies the dictionary into a new Java map held as a local reference, which is
				// released once the call returns.
				IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (Handle, id_onFetched_Ljava_util_Map_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
	
	[global::Android.Runtime.RegisterAttribute("com/flurry/android/FlurryPublisherSegmentation", DoNotGenerateAcw=true)]
	public sealed partial class FlurryPublisherSegmentation : global::Java.Lang.Object {
#pragma warning disable 0169
		/// <summary>
		/// Handle of the Java FlurryPublisherSegmentation class, read from _members on each access.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
#pragma warning restore 0169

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
		/// Wraps an existing Java handle without running a Java constructor.
		/// </summary>
		internal FlurryPublisherSegmentation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FlurryPublisherSegmentation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer; otherwise it
			// allocates the object for GetType(), binds the handle, and then runs the "()V"
			// constructor.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Declared after the members that use it, but as a static readonly field it is initialized
		/// before any of them reads it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryPublisherSegmentation", typeof (FlurryPublisherSegmentation));

		public static unsafe IDictionary<string, string>? PublisherData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPublisherSegmentation']/method[@name='getPublisherData' and count(parameter)=0]"
			[Register ("getPublisherData", "()Ljava/util/Map;", "")]
			get {
				// TransferLocalRef gives the returned local map reference to the dictionary
				// wrapper, which owns it from then on; each get calls into Java again.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (_members.StaticMethods.InvokeObjectMethod ("getPublisherData.()Ljava/util/Map;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe bool IsFetchFinished {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPublisherSegmentation']/method[@name='isFetchFinished' and count(parameter)=0]"
			[Register ("isFetchFinished", "()Z", "")]
			get {
				// Calls Java isFetchFinished with signature "()Z" on every read; the value is not
				// cached.
				return _members.StaticMethods.InvokeBooleanMethod ("isFetchFinished.()Z", null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPublisherSegmentation']/method[@name='fetch' and count(parameter)=0]"
		[Register ("fetch", "()V", "")]
		public static unsafe void Fetch ()
		{
			// The method takes no arguments, so null is passed in place of an argument array.
			_members.StaticMethods.InvokeVoidMethod ("fetch.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPublisherSegmentation']/method[@name='registerFetchListener' and count(parameter)=1 and parameter[1][@type='com.flurry.android.FlurryPublisherSegmentation.FetchListener']]"
		[Register ("registerFetchListener", "(Lcom/flurry/android/FlurryPublisherSegmentation$FetchListener;)V", "")]
		public static unsafe void RegisterFetchListener (global::Com.Flurry.Android.FlurryPublisherSegmentation.IFetchListener? p0)
		{
			const string __id = "registerFetchListener.(Lcom/flurry/android/FlurryPublisherSegmentation$FetchListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent to Java as a zero handle; otherwise the listener's
				// existing handle is passed and no new reference is made.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			// Keeps the listener peer alive through the Java call.
			GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPublisherSegmentation']/method[@name='unregisterFetchListener' and count(parameter)=1 and parameter[1][@type='com.flurry.android.FlurryPublisherSegmentation.FetchListener']]"
		[Register ("unregisterFetchListener", "(Lcom/flurry/android/FlurryPublisherSegmentation$FetchListener;)V", "")]
		public static unsafe void UnregisterFetchListener (global::Com.Flurry.Android.FlurryPublisherSegmentation.IFetchListener? p0)
		{
			// Mirrors RegisterFetchListener, calling Java unregisterFetchListener with the same
			// argument handling.
			const string __id = "unregisterFetchListener.(Lcom/flurry/android/FlurryPublisherSegmentation$FetchListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			GC.KeepAlive (p0);
			}
		}
	}
}
