// Stand-in for java.lang.Enum, the base of bound Java enums.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public abstract class Enum : Object
	{
		protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>The Java toString() of the constant (its name).</summary>
		public override string ToString() => (string)Jvm.Vm.Call((Jvm.JObject)Jvm.Vm.Value(Handle), "toString.()Ljava/lang/String;");
	}
}
