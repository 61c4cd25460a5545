// Stand-in for Java.Interop's peer members: field and method access by "name.signature" on the in-process JVM (Jvm.Vm).
using System;
using Jvm;

namespace Java.Interop
{
	public unsafe class JniPeerMembers
	{
		JClass jniClass;
		JniType jniType;

		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			StaticFields = new JniStaticFields(this);
			StaticMethods = new JniStaticMethods(this);
			InstanceMethods = new JniInstanceMethods(this);
		}

		internal string JniPeerTypeName { get; }

		internal JClass Class => jniClass ?? (jniClass = Vm.FindClass(JniPeerTypeName));

		public Type ManagedPeerType { get; }

		public JniType JniPeerType => jniType ?? (jniType = new JniType(Class.Ref));

		public JniStaticFields StaticFields { get; }

		public JniStaticMethods StaticMethods { get; }

		public JniInstanceMethods InstanceMethods { get; }

		static JniObjectReference Ref(object value) => new JniObjectReference(Vm.NewRef(value));

		static JObject Self(IJavaPeerable self) => Vm.Value(((Android.Runtime.IJavaObject)self).Handle) as JObject
			?? throw Vm.Error("java.lang.NullPointerException", "the peer has no Java object");

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;

			internal JniStaticFields(JniPeerMembers members)
			{
				this.members = members;
			}

			public JniObjectReference GetObjectValue(string encodedMember) => Ref(Vm.GetStatic(members.Class, encodedMember));

			public int GetInt32Value(string encodedMember) => (int)Vm.GetStatic(members.Class, encodedMember);

			public void SetValue(string encodedMember, int value) => Vm.SetStatic(members.Class, encodedMember, value);
		}

		public sealed class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods(JniPeerMembers members)
			{
				this.members = members;
			}

			object Invoke(string id, JniArgumentValue* parameters) => Vm.Invoke(members.Class, null, id, Vm.Args(id, parameters));

			public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => Ref(Invoke(encodedMember, parameters));

			public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Invoke(encodedMember, parameters);

			public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => (bool)Invoke(encodedMember, parameters);
		}

		public sealed class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods(JniPeerMembers members)
			{
				this.members = members;
			}

			/// <summary>Allocates the Java object of <paramref name="declaringType"/>'s class; its constructor runs in FinishCreateInstance.</summary>
			public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
				Ref(new JObject(Vm.ClassOf(declaringType)));

			public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) =>
				Vm.Construct(Self(self), constructorSignature, Vm.Args(constructorSignature, parameters));

			/// <summary>Runs this class's method (for a managed subclass the bound class's own, not back into the override).</summary>
			public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				Ref(Vm.Invoke(members.Class, Self(self), encodedMember, Vm.Args(encodedMember, parameters)));

			public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				Vm.Invoke(members.Class, Self(self), encodedMember, Vm.Args(encodedMember, parameters));
		}
	}
}
