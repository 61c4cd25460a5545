// Stand-in for Java.Interop's JniArgumentValue (a JNI jvalue).
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
	[StructLayout(LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset(0)]
		internal readonly int i;
		[FieldOffset(0)]
		internal readonly IntPtr l;

		public JniArgumentValue(bool value)
		{
			l = IntPtr.Zero;
			i = value ? 1 : 0;
		}

		public JniArgumentValue(int value)
		{
			l = IntPtr.Zero;
			i = value;
		}

		public JniArgumentValue(IntPtr value)
		{
			i = 0;
			l = value;
		}
	}
}
