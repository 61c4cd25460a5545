/*
 * Wraps Java objects that implement com/flurry/android/Constants so C# code can use them as
 * IConstants. The constructor first checks the handle with Validate, which throws an
 * InvalidCastException when the object does not implement that type; it then holds a global
 * reference to the object's runtime class in class_ref until Dispose deletes it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Flurry.Android
{
	[global::Android.Runtime.RegisterAttribute ("com/flurry/android/Constants", DoNotGenerateAcw=true)]
	internal partial class IConstantsInvoker : global::Java.Lang.Object, global::Com.Flurry.Android.IConstants {
		/// <summary>
		/// Lookup table for the Java Constants type; java_class_ref reads the type handle from it
		/// for Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/flurry/android/Constants", typeof (IConstantsInvoker));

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

		/// <summary>
		/// Returns the wrapper for a handle as IConstants; transfer tells it whether to take over
		/// the handle's reference.
		/// </summary>
		public static Com.Flurry.Android.IConstants GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Flurry.Android.IConstants> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.flurry.android.Constants"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IConstantsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one stored in class_ref and then
			// freed, so ThresholdClass stays valid for this object's lifetime.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
