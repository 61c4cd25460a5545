// Stand-in for the JVM (for the binding): a Java-side class, a Java-side object and a method id.
using System;
using System.Collections.Generic;

namespace Jvm
{
	/// <summary>A Java-side method body: the object (null for a static method) and the arguments as Java values.</summary>
	internal delegate object JMethod(JObject self, object[] args);

	internal sealed class JClass
	{
		internal readonly string Name;
		internal readonly JClass Super;
		internal readonly string[] Interfaces;
		/// <summary>The managed type of an app class (a Java callable wrapper); its methods are the managed peer's.</summary>
		internal readonly Type Acw;
		/// <summary>Static fields by "NAME.signature".</summary>
		internal readonly Dictionary<string, object> Statics = new Dictionary<string, object>();
		/// <summary>Methods by "name.signature" (constructors as "&lt;init&gt;.signature").</summary>
		internal readonly Dictionary<string, JMethod> Methods = new Dictionary<string, JMethod>();
		internal IntPtr Ref;

		internal JClass(string name, JClass super, string[] interfaces, Type acw)
		{
			Name = name;
			Super = super;
			Interfaces = interfaces;
			Acw = acw;
		}

		internal JClass M(string id, JMethod body)
		{
			Methods[id] = body;
			return this;
		}

		internal bool Is(JClass other)
		{
			for (var c = this; c != null; c = c.Super)
				if (c == other || Array.IndexOf(c.Interfaces, other.Name) >= 0)
					return true;
			return false;
		}
	}

	internal sealed class JObject
	{
		internal readonly JClass Class;
		internal readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
		internal Java.Lang.Object Peer;

		internal JObject(JClass c)
		{
			Class = c;
		}
	}

	internal sealed class MethodId
	{
		internal readonly string Id;

		internal MethodId(string id)
		{
			Id = id;
		}
	}
}
