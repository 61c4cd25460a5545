// Stand-in for the W3C DOM interfaces (org.w3c.dom) the app reads.
using Android.Runtime;

namespace Org.W3c.Dom
{
	public interface INode : IJavaObject
	{
		short NodeType { get; }
		string NodeName { get; }
		string NodeValue { get; }
		INamedNodeMap Attributes { get; }
		INode FirstChild { get; }
		INode NextSibling { get; }
	}

	public interface IDocument : INode
	{
	}

	public interface INamedNodeMap : IJavaObject
	{
		int Length { get; }
		INode Item(int index);
	}
}
