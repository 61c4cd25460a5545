// Stand-in for javax.xml.transform.Transformer (the identity transform: a DOM node as XML text with a declaration) and its Source/Result interfaces.
using System.Linq;
using System.Xml;
using Android.Runtime;

namespace Javax.Xml.Transform
{
	public interface ISource : IJavaObject
	{
	}

	public interface IResult : IJavaObject
	{
	}

	public abstract class Transformer : Java.Lang.Object
	{
		public virtual void Transform(ISource xmlSource, IResult outputTarget)
		{
			var node = ((Org.W3c.Dom.DomNode)((Dom.DOMSource)xmlSource).Node).Node;
			var parts = node is XmlDocument ? node.ChildNodes.Cast<XmlNode>().Where(n => !(n is XmlDeclaration)) : new[] { node };
			((Stream.StreamResult)outputTarget).Writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + string.Concat(parts.Select(n => n.OuterXml)));
		}
	}
}
