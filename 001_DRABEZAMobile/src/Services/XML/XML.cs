/*
 * Declares an asynchronous XML parser over one level of a document, and a factory that builds one
 * from bytes, chars, a file path, a stream, a string or a URL (with or without an encoding). The
 * current node shows its Type, Name, Text and Attributes. GetParserForElement yields a parser for
 * the current element's own level. Every navigation call returns a Task, so callers must await
 * each one before reading the current node.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace DRABEZA.Mobile.Services.XML
{
	public enum XMLType
	{
		String,
		Element,
		Invalid,
		End,
	}

	/// <summary>
	/// Walks the nodes of one level of an XML document.
	/// </summary>
	public interface IXMLParser
	{
		XMLType Type { get; }
		string Name { get; }
		string Text { get; }
		Dictionary<string, string> Attributes { get; }
		bool IsElement { get; }
		Task<IXMLParser> GetParserForElement();
		Task<string> GetSourceOfCurrentElement();
		Task<bool> Read();
		Task Reset();
	}

	public interface IXMLParserFactory
	{
		Task<IXMLParser> CreateParserForBytes(byte[] bytes);
		Task<IXMLParser> CreateParserForCharacters(char[] chars);
		Task<IXMLParser> CreateParserForPath(string path);
		Task<IXMLParser> CreateParserForStream(Stream stream);
		Task<IXMLParser> CreateParserForString(string str);
		Task<IXMLParser> CreateParserForURL(string url, Encoding encoding);
		Task<IXMLParser> CreateParserForURL(string url);
	}
}
