// Stand-in for java.lang.Object as Mono.Android binds it: the base of every Java peer.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, Java.Interop.IJavaPeerable
	{
		public Object()
		{
			SetHandle(Jvm.Vm.NewRef(new Jvm.JObject(Jvm.Vm.ClassOf(GetType()))), JniHandleOwnership.TransferLocalRef);
		}

		protected Object(IntPtr javaReference, JniHandleOwnership transfer)
		{
			SetHandle(javaReference, transfer);
		}

		public IntPtr Handle { get; private set; }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Empty in this stub, so disposing keeps Handle and its reference, unlike Mono.Android,
		/// which releases the Java reference.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
