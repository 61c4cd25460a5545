// Stand-in for the JNI peer members of java.lang.Object as Mono.Android binds them, on the in-process JVM (Jvm.Vm).
using System;
using Android.Runtime;

namespace Java.Lang
{
	public partial class Object
	{
		static readonly XAPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

		public virtual Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		/// <summary>Takes the reference (a new one when not transferred) and registers this object as the Java object's peer.</summary>
		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			Handle = transfer == JniHandleOwnership.DoNotTransfer ? JNIEnv.NewGlobalRef(value) : value;
			Jvm.Vm.Register(this);
		}

		/// <summary>The registered peer of the Java object, else a new one (see Jvm.Vm.Peer).</summary>
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			(T)Jvm.Vm.Peer(Jvm.Vm.Take(handle, transfer), typeof(T));

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			GetObject<T>(handle, transfer);
	}
}
