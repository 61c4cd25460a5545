// Stand-in for Java.Interop's peer members (the in-process JVM comes with the analytics issue).
using System;

namespace Java.Interop
{
	public unsafe class JniPeerMembers
	{
		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
		}

		internal string JniPeerTypeName { get; }

		public Type ManagedPeerType { get; }

		public JniType JniPeerType => throw new NotImplementedException();

		public JniStaticFields StaticFields => throw new NotImplementedException();

		public JniStaticMethods StaticMethods => throw new NotImplementedException();

		public JniInstanceMethods InstanceMethods => throw new NotImplementedException();

		public sealed class JniStaticFields
		{
			public JniObjectReference GetObjectValue(string encodedMember) => throw new NotImplementedException();

			public int GetInt32Value(string encodedMember) => throw new NotImplementedException();

			public void SetValue(string encodedMember, int value) => throw new NotImplementedException();
		}

		public sealed class JniStaticMethods
		{
			public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => throw new NotImplementedException();

			public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => throw new NotImplementedException();

			public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => throw new NotImplementedException();
		}

		public sealed class JniInstanceMethods
		{
			public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => throw new NotImplementedException();

			public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) => throw new NotImplementedException();

			public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw new NotImplementedException();

			public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw new NotImplementedException();
		}
	}
}
