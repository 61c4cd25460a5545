// Stand-in for the org.w3c.dom implementation: the W3C DOM interfaces over System.Xml nodes.
using System.Xml;

namespace Org.W3c.Dom
{
	/// <summary>A System.Xml node seen through the W3C interfaces (whitespace is text; the XML declaration and whitespace outside the root are no nodes).</summary>
	internal class DomNode : Java.Lang.Object, INode
	{
		internal readonly XmlNode Node;

		DomNode(XmlNode node)
		{
			Node = node;
		}

		internal static INode Wrap(XmlNode node)
		{
			while (node is XmlDeclaration || node is XmlWhitespace && node.ParentNode is XmlDocument)
				node = node.NextSibling;
			return node == null ? null : node is XmlDocument ? new DomDocument(node) : new DomNode(node);
		}

		bool IsText => Node.NodeType == XmlNodeType.Whitespace || Node.NodeType == XmlNodeType.SignificantWhitespace;

		public short NodeType => IsText ? (short)3 : (short)Node.NodeType;

		public string NodeName => IsText ? "#text" : Node.Name;

		public string NodeValue => Node.Value;

		public INamedNodeMap Attributes => Node.Attributes == null ? null : new Map(Node.Attributes);

		public INode FirstChild => Wrap(Node.FirstChild);

		public INode NextSibling => Wrap(Node.NextSibling);

		sealed class DomDocument : DomNode, IDocument
		{
			public DomDocument(XmlNode node) : base(node)
			{
			}
		}

		sealed class Map : Java.Lang.Object, INamedNodeMap
		{
			readonly XmlAttributeCollection attributes;

			public Map(XmlAttributeCollection attributes)
			{
				this.attributes = attributes;
			}

			public int Length => attributes.Count;

			public INode Item(int index) => index < attributes.Count ? Wrap(attributes[index]) : null;
		}
	}
}
