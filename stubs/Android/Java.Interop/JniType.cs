// Stand-in for Java.Interop's JniType: a Java class, named by a reference that lives as long as the process.
using System;

namespace Java.Interop
{
	public sealed class JniType
	{
		internal JniType(IntPtr handle)
		{
			PeerReference = new JniObjectReference(handle);
		}

		public JniObjectReference PeerReference { get; }
	}
}
