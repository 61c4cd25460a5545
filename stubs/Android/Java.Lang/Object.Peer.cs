// Stand-in for the JNI peer members of java.lang.Object as Mono.Android binds them (the in-process JVM comes later).
using System;
using Android.Runtime;

namespace Java.Lang
{
	public partial class Object
	{
		public virtual Java.Interop.JniPeerMembers JniPeerMembers => throw new NotImplementedException();

		protected virtual IntPtr ThresholdClass => throw new NotImplementedException();

		protected virtual Type ThresholdType => throw new NotImplementedException();

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
		}

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			throw new NotImplementedException();
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			throw new NotImplementedException();
		}
	}
}
