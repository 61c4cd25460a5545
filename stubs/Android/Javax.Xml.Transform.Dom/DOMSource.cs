// Stand-in for javax.xml.transform.dom.DOMSource.
using Org.W3c.Dom;

namespace Javax.Xml.Transform.Dom
{
	public class DOMSource : Java.Lang.Object, ISource
	{
		internal readonly INode Node;

		public DOMSource(INode n)
		{
			Node = n;
		}
	}
}
