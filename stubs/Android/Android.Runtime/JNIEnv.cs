// Stand-in for Mono.Android's JNIEnv and JValue (the in-process JVM comes with the analytics issue).
using System;

namespace Android.Runtime
{
	public struct JValue
	{
		internal readonly IntPtr l;

		public JValue(bool value)
		{
			l = (IntPtr)(value ? 1 : 0);
		}

		public JValue(IntPtr value)
		{
			l = value;
		}
	}

	public static unsafe class JNIEnv
	{
		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => throw new NotImplementedException();

		public static string GetClassNameFromInstance(IntPtr jobject) => throw new NotImplementedException();

		public static IntPtr GetObjectClass(IntPtr jobject) => throw new NotImplementedException();

		public static IntPtr NewGlobalRef(IntPtr jobject) => throw new NotImplementedException();

		public static void DeleteGlobalRef(IntPtr jobject) => throw new NotImplementedException();

		public static void DeleteLocalRef(IntPtr jobject) => throw new NotImplementedException();

		public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => throw new NotImplementedException();

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => throw new NotImplementedException();

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw new NotImplementedException();

		public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) => throw new NotImplementedException();

		public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) => throw new NotImplementedException();

		public static IntPtr NewString(string text) => throw new NotImplementedException();

		public static string GetString(IntPtr value, JniHandleOwnership transfer) => throw new NotImplementedException();

		public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => throw new NotImplementedException();
	}
}
