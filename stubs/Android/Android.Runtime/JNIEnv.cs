// Stand-in for Mono.Android's JNIEnv and JValue, on the in-process JVM (Jvm.Vm).
using System;
using Jvm;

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
		/// <summary>As JNI: a null reference is an instance of every class.</summary>
		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => obj == IntPtr.Zero || Vm.ClassOfValue(Vm.Value(obj)).Is((JClass)Vm.Value(clazz));

		public static string GetClassNameFromInstance(IntPtr jobject) => Vm.ClassOfValue(Vm.Value(jobject)).Name.Replace('/', '.');

		public static IntPtr GetObjectClass(IntPtr jobject) => Vm.NewRef(Vm.ClassOfValue(Vm.Value(jobject)));

		public static IntPtr NewGlobalRef(IntPtr jobject) => Vm.NewRef(Vm.Value(jobject));

		public static void DeleteGlobalRef(IntPtr jobject) => Vm.DeleteRef(jobject);

		public static void DeleteLocalRef(IntPtr jobject) => Vm.DeleteRef(jobject);

		/// <summary>A method id; the method is found on the object's class when called.</summary>
		public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => Vm.NewRef(new MethodId(name + "." + signature));

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => CallVoidMethod(jobject, jmethod, null);

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var id = ((MethodId)Vm.Value(jmethod)).Id;
			Vm.Call(Vm.Value(jobject) as JObject ?? throw Vm.Error("java.lang.NullPointerException", id), id, Vm.Args(id, parms));
		}

		/// <summary>Allocates an object of the class (an app class, e.g. an Implementor, is found by its [Register] name); FinishCreateInstance runs its constructor.</summary>
		public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) =>
			Vm.NewRef(new JObject(Vm.FindClass(jniClassName)));

		public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			fixed (JValue* parms = constructorParameters)
				Vm.Construct((JObject)Vm.Value(instance), jniCtorSignature, Vm.Args(jniCtorSignature, parms));
		}

		public static IntPtr NewString(string text) => Vm.NewRef(text);

		public static string GetString(IntPtr value, JniHandleOwnership transfer) => (string)Vm.Take(value, transfer);

		/// <summary>The Java array's elements as <paramref name="element_type"/> (peers for Java objects).</summary>
		public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (!(Vm.Take(array_ptr, transfer) is object[] items))
				return null;
			var array = Array.CreateInstance(element_type, items.Length);
			for (int i = 0; i < items.Length; i++)
				array.SetValue(Vm.Peer(items[i], element_type), i);
			return array;
		}
	}
}
