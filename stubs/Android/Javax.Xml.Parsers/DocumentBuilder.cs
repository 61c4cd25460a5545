// Stand-in for javax.xml.parsers.DocumentBuilder: a non-validating DOM parser on System.Xml that keeps whitespace text.
using System.IO;
using System.Xml;
using Org.W3c.Dom;

namespace Javax.Xml.Parsers
{
	public abstract class DocumentBuilder : Java.Lang.Object
	{
		public virtual IDocument Parse(Stream @is)
		{
			var document = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
			document.Load(@is);
			return (IDocument)DomNode.Wrap(document);
		}
	}
}
