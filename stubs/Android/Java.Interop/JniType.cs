// Stand-in for Java.Interop's JniType.
using System;

namespace Java.Interop
{
	public sealed class JniType
	{
		public JniObjectReference PeerReference => throw new NotImplementedException();
	}
}
