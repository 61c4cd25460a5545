/*
 * Wraps a Java class and its two nested Java classes so managed code can call them and subclass
 * the nested loggers. The outer type offers two static no-argument calls, four int static fields
 * that are read and written through JNI on every access, and a string constant that needs no JNI.
 * HttpLogger and ResourceLogger each pair a managed LogEvent that calls into Java with a callback
 * path for Java calling back. The Register attribute names a handler method, the handler caches a
 * delegate to a static n_ method, and that method finds the managed peer and calls the virtual
 * LogEvent, so a managed override runs when Java invokes it. Each of the three types keeps its own
 * _members table.
 */
using System;
using Java.Interop;

using Android.Runtime;

namespace Com.Flurry.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance']"
	[global::Android.Runtime.Register ("com/flurry/android/FlurryPerformance", DoNotGenerateAcw=true)]
	public partial class FlurryPerformance : global::Java.Lang.Object {
		/// <summary>
		/// Ties this type to the outer Java class. The nested classes declare their own _members
		/// with the '$' binary name, and inside their bodies those hide this one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryPerformance", typeof (FlurryPerformance));

		/// <summary>
		/// Raw JNI handle of the outer Java class, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Library reflecting over itself.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both Threshold properties must describe the same Java class and managed type as
		/// _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Library reflecting over itself.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Library reflecting over itself.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java object; it is protected so managed subclasses can
		/// forward to it.
		/// </summary>
		protected FlurryPerformance (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FlurryPerformance () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, as when Java constructed it
			// and the runtime is now building its managed peer, so a second Java object must not
			// be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() instead of the declared type gives a managed subclass an
				// instance of its own Java callable wrapper class rather than of the base Java
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// FinishCreateInstance runs the Java constructor on this object's handle, so the
				// handle must be set first.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance']/method[@name='reportFullyDrawn' and count(parameter)=0]"
		[Register ("reportFullyDrawn", "()V", "")]
		public static unsafe void ReportFullyDrawn ()
		{
			// Passing null as the argument pointer is valid because the "()V" signature takes no
			// arguments.
			_members.StaticMethods.InvokeVoidMethod ("reportFullyDrawn.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance']/method[@name='reportLaunched' and count(parameter)=0]"
		[Register ("reportLaunched", "()V", "")]
		public static unsafe void ReportLaunched ()
		{
			// Uses the same static dispatch as ReportFullyDrawn, and nothing here imposes an order
			// between the two calls.
			_members.StaticMethods.InvokeVoidMethod ("reportLaunched.()V", null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance']/field[@name='ALL']"
		[Register ("ALL")]
		public static int All {
			get {
				// The key is the Java field name plus "I", the JNI descriptor for int. The value
				// is read from Java on every access and never cached.
				const string __id = "ALL.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "ALL.I";
				try {
					// Writes the Java static field directly, so Java code and every later managed
					// read see the new value.
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance']/field[@name='COLD_START']"
		[Register ("COLD_START")]
		public static int ColdStart {
			get {
				const string __id = "COLD_START.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "COLD_START.I";
				try {
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance']/field[@name='NONE']"
		[Register ("NONE")]
		public static int None {
			get {
				const string __id = "NONE.I";
				// None, All, ColdStart and ScreenTime share this read and write pattern, and only
				// the field name in the key differs.
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "NONE.I";
				try {
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance']/field[@name='SCREEN_TIME']"
		[Register ("SCREEN_TIME")]
		public static int ScreenTime {
			get {
				const string __id = "SCREEN_TIME.I";
				return _members.StaticFields.GetInt32Value (__id);
			}
			set {
				const string __id = "SCREEN_TIME.I";
				try {
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Being a C# const, the value is copied into calling assemblies at build time, and reading
		/// it makes no JNI call.
		/// </summary>
		[Register ("PERFORMANCE_CONFIG_FLAGS")]
		public const string PerformanceConfigFlags = "Flurry_PerformanceFlags";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance$HttpLogger']"
		[global::Android.Runtime.Register ("com/flurry/android/FlurryPerformance$HttpLogger", DoNotGenerateAcw=true)]
		public partial class HttpLogger : global::Java.Lang.Object {
			/// <summary>
			/// The '$' in the name marks the nested Java class. This table shadows the outer
			/// _members, so every member below resolves against the nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryPerformance$HttpLogger", typeof (HttpLogger));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Library reflecting over itself.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Library reflecting over itself.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Library reflecting over itself.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object for the runtime and for managed subclasses.
			/// </summary>
			protected HttpLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe HttpLogger () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when the runtime has already attached a Java object, as in the
				// outer constructor.
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance.HttpLogger']/method[@name='logEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
			[Register ("logEvent", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V", "GetLogEvent_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler")]
			public virtual unsafe void LogEvent (string? p0, string? p1, int p2, string? p3)
			{
				// The signature takes two Strings, an int (I) and a String, and returns void; it
				// must match the Java method exactly.
				const string __id = "logEvent.(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V";
				// Each string argument becomes a JNI local reference, while the int needs no
				// conversion and goes into the buffer as is.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				try {
					// The slot order must follow the Java signature: p0, p1, p2, p3.
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (native_p0);
					__args [1] = new JniArgumentValue (native_p1);
					__args [2] = new JniArgumentValue (p2);
					__args [3] = new JniArgumentValue (native_p3);
					// For an instance of a managed subclass, this reaches the Java implementation
					// instead of dispatching back into the managed override. That is what lets an
					// override call base.LogEvent without recursing.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// All three references are released whether or not the Java call throws.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
					JNIEnv.DeleteLocalRef (native_p3);
				}
			}

			/// <summary>
			/// Caches the delegate so it is built once and stays referenced while Java may still
			/// call it.
			/// </summary>
			static Delegate? cb_logEvent_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
			/// <summary>
			/// The runtime finds this method through the name in the Register attribute on
			/// LogEvent. The delegate it returns is registered as the Java native method for
			/// managed subclasses.
			/// </summary>
			static Delegate GetLogEvent_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Handler ()
			{
				if (cb_logEvent_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ == null)
					cb_logEvent_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIL_V) n_LogEvent_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_);
				return cb_logEvent_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_;
			}

			/// <summary>
			/// Entry point when Java calls logEvent on an object with a managed peer. Parameters
			/// follow JNI order: the environment, the receiver, then the Java arguments.
			/// </summary>
			static void n_LogEvent_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
			{
				// DoNotTransfer is used because the Java caller owns these references for the
				// call; taking them over would release references this method does not own.
				global::Com.Flurry.Android.FlurryPerformance.HttpLogger __this = global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryPerformance.HttpLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
				// A virtual call, so a managed override receives the converted arguments, with a
				// null Java string arriving as null.
				__this.LogEvent (p0, p1, p2, p3);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance$ResourceLogger']"
		[global::Android.Runtime.Register ("com/flurry/android/FlurryPerformance$ResourceLogger", DoNotGenerateAcw=true)]
		public partial class ResourceLogger : global::Java.Lang.Object {
			/// <summary>
			/// Binds ResourceLogger to its own nested Java class and hides the outer table inside
			/// this body.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryPerformance$ResourceLogger", typeof (ResourceLogger));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Library reflecting over itself.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Library reflecting over itself.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Library reflecting over itself.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected ResourceLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe ResourceLogger () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the other constructors, for objects that Java created first.
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryPerformance.ResourceLogger']/method[@name='logEvent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("logEvent", "(Ljava/lang/String;)V", "GetLogEvent_Ljava_lang_String_Handler")]
			public virtual unsafe void LogEvent (string? p0)
			{
				// The signature takes one String and returns void.
				const string __id = "logEvent.(Ljava/lang/String;)V";
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Like HttpLogger.LogEvent, this lets an override call the base method without
					// recursing.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The argument reference is released even if the Java call throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Built once on first request and kept alive for later Java callbacks.
			/// </summary>
			static Delegate? cb_logEvent_Ljava_lang_String_;
			static Delegate GetLogEvent_Ljava_lang_String_Handler ()
			{
				if (cb_logEvent_Ljava_lang_String_ == null)
					cb_logEvent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LogEvent_Ljava_lang_String_);
				return cb_logEvent_Ljava_lang_String_;
			}

			static void n_LogEvent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Resolves the managed peer of the Java receiver without taking ownership of the
				// caller's reference.
				global::Com.Flurry.Android.FlurryPerformance.ResourceLogger __this = global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryPerformance.ResourceLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Dispatches to the managed override, if any, with the converted string.
				__this.LogEvent (p0);
			}
		}

	}
}
