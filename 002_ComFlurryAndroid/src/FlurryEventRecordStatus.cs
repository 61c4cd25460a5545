/*
 * Exposes a Java enum to managed code as a sealed Java.Lang.Object subclass whose eight constants
 * are static properties. Each property getter reads the matching Java static field through the
 * shared _members table and wraps the returned reference with Java.Lang.Object.GetObject. No
 * constant is cached on the managed side, so every access is a JNI field read. ValueOf and Values
 * forward to the enum's static valueOf and values methods through the same table, and every member
 * depends on _members being initialized when the type is first used.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Flurry.Android {
	[global::Android.Runtime.Register ("com/flurry/android/FlurryEventRecordStatus", DoNotGenerateAcw=true)]
	public sealed partial class FlurryEventRecordStatus : global::Java.Lang.Enum {
		/// <summary>Enum constant for Com.Flurry.Android.FlurryEventRecordStatus.KFlurryEventAnalyticsDisabled.</summary>
		[Register ("kFlurryEventAnalyticsDisabled")]
		public static global::Com.Flurry.Android.FlurryEventRecordStatus KFlurryEventAnalyticsDisabled {
			get {
				// The lookup key joins the Java field name and its JNI type descriptor with a dot,
				// and the descriptor must match the Java declaration exactly or the lookup fails
				// at run time. TransferLocalRef hands the new local reference to GetObject, which
				// takes over releasing it. The null-forgiving operator assumes the static field is
				// never null.
				return Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryEventRecordStatus> (_members.StaticFields.GetObjectValue ("kFlurryEventAnalyticsDisabled.Lcom/flurry/android/FlurryEventRecordStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>Enum constant for Com.Flurry.Android.FlurryEventRecordStatus.KFlurryEventFailed.</summary>
		[Register ("kFlurryEventFailed")]
		public static global::Com.Flurry.Android.FlurryEventRecordStatus KFlurryEventFailed {
			get {
				// Only the field name in the key differs from the other constants; it must be the
				// Java constant's name as spelled in Java, lower-case first letter included, not
				// the managed property name.
				return Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryEventRecordStatus> (_members.StaticFields.GetObjectValue ("kFlurryEventFailed.Lcom/flurry/android/FlurryEventRecordStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>Enum constant for Com.Flurry.Android.FlurryEventRecordStatus.KFlurryEventLogCountExceeded.</summary>
		[Register ("kFlurryEventLogCountExceeded")]
		public static global::Com.Flurry.Android.FlurryEventRecordStatus KFlurryEventLogCountExceeded {
			get {
				return Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryEventRecordStatus> (_members.StaticFields.GetObjectValue ("kFlurryEventLogCountExceeded.Lcom/flurry/android/FlurryEventRecordStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>Enum constant for Com.Flurry.Android.FlurryEventRecordStatus.KFlurryEventLoggingDelayed.</summary>
		[Register ("kFlurryEventLoggingDelayed")]
		public static global::Com.Flurry.Android.FlurryEventRecordStatus KFlurryEventLoggingDelayed {
			get {
				// Every read of a constant crosses JNI, so code that tests against one repeatedly
				// can keep it in a local.
				return Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryEventRecordStatus> (_members.StaticFields.GetObjectValue ("kFlurryEventLoggingDelayed.Lcom/flurry/android/FlurryEventRecordStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>Enum constant for Com.Flurry.Android.FlurryEventRecordStatus.KFlurryEventParamsCountExceeded.</summary>
		[Register ("kFlurryEventParamsCountExceeded")]
		public static global::Com.Flurry.Android.FlurryEventRecordStatus KFlurryEventParamsCountExceeded {
			get {
				return Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryEventRecordStatus> (_members.StaticFields.GetObjectValue ("kFlurryEventParamsCountExceeded.Lcom/flurry/android/FlurryEventRecordStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>Enum constant for Com.Flurry.Android.FlurryEventRecordStatus.KFlurryEventParamsMismatched.</summary>
		[Register ("kFlurryEventParamsMismatched")]
		public static global::Com.Flurry.Android.FlurryEventRecordStatus KFlurryEventParamsMismatched {
			get {
				return Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryEventRecordStatus> (_members.StaticFields.GetObjectValue ("kFlurryEventParamsMismatched.Lcom/flurry/android/FlurryEventRecordStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>Enum constant for Com.Flurry.Android.FlurryEventRecordStatus.KFlurryEventRecorded.</summary>
		[Register ("kFlurryEventRecorded")]
		public static global::Com.Flurry.Android.FlurryEventRecordStatus KFlurryEventRecorded {
			get {
				return Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryEventRecordStatus> (_members.StaticFields.GetObjectValue ("kFlurryEventRecorded.Lcom/flurry/android/FlurryEventRecordStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>Enum constant for Com.Flurry.Android.FlurryEventRecordStatus.KFlurryEventUniqueCountExceeded.</summary>
		[Register ("kFlurryEventUniqueCountExceeded")]
		public static global::Com.Flurry.Android.FlurryEventRecordStatus KFlurryEventUniqueCountExceeded {
			get {
				return Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryEventRecordStatus> (_members.StaticFields.GetObjectValue ("kFlurryEventUniqueCountExceeded.Lcom/flurry/android/FlurryEventRecordStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
	
	/// <summary>
	/// Binds this managed type to the Java class named by the string. Every static field and method
	/// access here resolves its IDs through this table, and class_ref, JniPeerMembers and both
	/// Threshold properties read from it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/FlurryEventRecordStatus", typeof (FlurryEventRecordStatus));
		/// <summary>
		/// Raw JNI class handle; the new modifier hides the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Library reflecting over itself.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's own table lets code in the base class resolve members against
			// this Java class rather than its base.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Library reflecting over itself.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the base class which Java class and managed
			// type this wrapper stands for, and they must describe the same class as _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "Library reflecting over itself.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java reference, and transfer says whether this object
		/// takes over releasing it. Because it is internal, callers outside the assembly cannot
		/// create instances, so instances only come from Java.
		/// </summary>
		internal FlurryEventRecordStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryEventRecordStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/flurry/android/FlurryEventRecordStatus;", "")]
		public static unsafe global::Com.Flurry.Android.FlurryEventRecordStatus? ValueOf (string? p0)
		{
			// Turns the managed string into a new JNI local reference, which must be freed even if
			// the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-slot argument buffer on the stack, valid only for the duration of this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's Enum.valueOf accepts only an exact constant name, for example
				// "kFlurryEventRecorded", and throws for any other name; that Java exception
				// surfaces from this call.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/flurry/android/FlurryEventRecordStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Flurry.Android.FlurryEventRecordStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the result has been wrapped, and it releases only the argument
				// string's reference, not the returned one.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.flurry.android']/class[@name='FlurryEventRecordStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/flurry/android/FlurryEventRecordStatus;", "")]
		public static unsafe global::Com.Flurry.Android.FlurryEventRecordStatus?[]? Values ()
		{
			// Java's values() returns a new array on each call. GetArray turns it into a managed
			// array of this type and takes over the array's local reference.
			return (global::Com.Flurry.Android.FlurryEventRecordStatus?[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/flurry/android/FlurryEventRecordStatus;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Flurry.Android.FlurryEventRecordStatus));
		}

	}
}
