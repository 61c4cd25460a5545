// Stand-in for java.lang.Class.
using System;

namespace Java.Lang
{
	public sealed class Class : Object
	{
		internal readonly Type Type;

		Class(Type type)
		{
			Type = type;
		}

		public static Class FromType(Type type) => new Class(type);
	}
}
