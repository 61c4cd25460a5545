/*
 * Reads XML as a forward-only stream of nodes on top of Android's Java DOM parser. A parser walks
 * the children of one node as siblings and skips comments, processing instructions and
 * whitespace-only text. Each Read advances one step and refreshes Type, Name, Text and Attributes
 * for the node it reaches. GetParserForElement starts a fresh parser over the current element's
 * children, which is how callers descend into the tree.
 */
using Org.W3c.Dom;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DRABEZA.Mobile.Services.XML;
using INode = Org.W3c.Dom.INode;
using IDocument = Org.W3c.Dom.IDocument;
using DocumentBuilderFactory = Javax.Xml.Parsers.DocumentBuilderFactory;
using DOMSource = Javax.Xml.Transform.Dom.DOMSource;
using TransformerFactory = Javax.Xml.Transform.TransformerFactory;
using StreamResult = Javax.Xml.Transform.Stream.StreamResult;
using System.Net.Http;
using Android.Util;

namespace DRABEZA.Mobile.Services.Impl.Android.XML.V2
{
    public class AndroidXMLParser : IXMLParser
    {
        /// <summary>
        /// These are the node type codes the W3C DOM defines for elements, text and CDATA sections;
        /// every other kind of node is skipped.
        /// </summary>
        const short ElementNode = 1;
        const short TextNode = 3;
        const short CdataSectionNode = 4;

        IEnumerable<INode> enumerable;
        IEnumerator<INode> enumerator;

        public XMLType Type { get; private set; }

        string name;
        public string Name
        {
            get
            {
                return name;
            }
            private set
            {
                name = value;
            }
        }

        bool IsText
        {
            get { return Type == XMLType.String; }
        }

        string text;
        public string Text
        {
            get
            {
                return text;
            }
            private set
            {
                text = value;
            }
        }

        Dictionary<string, string> attributes;
        public Dictionary<string, string> Attributes
        {
            get
            {
                return attributes;
            }
            private set
            {
                attributes = value;
            }

        }

        /// <summary>
        /// Current and Type are captured before the task starts, so the new parser is built for the
        /// node that Read last reached. It returns null unless that node is an element, and the
        /// child parser walks the element's children, not the element itself.
        /// </summary>
        public async Task<IXMLParser> GetParserForElement()
        {
            var currentNode = Current;
            var type = Type;

            var task = Task.Run(() =>
            {
                if (type != XMLType.Element)
                {
                    return null;
                }

                return new AndroidXMLParser(currentNode);
            });

            return await task.ConfigureAwait(false);
        }

        /// <summary>
        /// Parses the entire stream into a DOM document before returning. The top-level walk covers
        /// the document's own children, so after non-element nodes are skipped, Read reaches the
        /// root element.
        /// </summary>
        public AndroidXMLParser(Stream dataSource)
        {
            var document = DocumentBuilderFactory.NewInstance().NewDocumentBuilder().Parse(dataSource);
            enumerable = new XMLParserEnumerable(document);
        }

        AndroidXMLParser(INode child)
        {
            enumerable = new XMLParserEnumerable(child);
        }

        public INode Current
        {
            get
            {
                return Enumerator?.Current; 
            }
        }

        IEnumerator<INode> Enumerator
        {
            get
            {
                if (enumerator == null)
                {
                    enumerator = enumerable.GetEnumerator();
                }

                return enumerator;
            }
        }

        public bool IsElement
        {
            get { return Type == XMLType.Element; }
        }

        /// <summary>
        /// Returns the XML text of the current element, the trimmed text of a text or CDATA node,
        /// or null at the end or before the first Read.
        /// </summary>
        public async Task<string> GetSourceOfCurrentElement()
        {
            var currentNode = Current;

            var task = Task.Run(() =>
            {
                if (IsElement)
                {
                    return sourceOfNode(currentNode);
                }
                else if (IsText)
                {
                    return Text;
                }
                else
                {
                    return null;
                }
            });

            return await task.ConfigureAwait(false);
        }

        /// <summary>
        /// Runs a Transformer built with no stylesheet, which copies the node unchanged into a
        /// string writer as XML markup.
        /// </summary>
        string sourceOfNode(INode currentNode)
        {
            DOMSource domSource = new DOMSource(currentNode);

            var writer = new Java.IO.StringWriter();
            StreamResult result = new StreamResult(writer);

            TransformerFactory tf = TransformerFactory.NewInstance();
            Javax.Xml.Transform.Transformer transformer = tf.NewTransformer();
            transformer.Transform(domSource, result);

            return writer.ToString();
        }

        /// <summary>
        /// For example, with &lt;a x="1"&gt; hi &lt;b/&gt;&lt;/a&gt;, the top-level parser's first
        /// Read gives Element a with attributes {x: 1} and returns true, and the next Read gives
        /// End and false. A child parser for a reads String "hi", then Element b, then End.
        /// </summary>
        public async Task<bool> Read()
        {
            var task = Task.Run(() =>
            {
                bool result = Enumerator.MoveNext();

                // The enumerator never stops on other node types, so while result is true the node
                // is text, CDATA or an element, and a false result always sets End.
                Type = result ? (Current.NodeType == CdataSectionNode || Current.NodeType == TextNode) ? XMLType.String : Current.NodeType == ElementNode ? XMLType.Element : XMLType.Invalid : XMLType.End;

                Name = Type == XMLType.Element ? Current.NodeName : null;
                Text = Type == XMLType.String ? Current.NodeValue.Trim() : null;
                // Maps each attribute's name to its value; an element without attributes gets an
                // empty dictionary, not null.
                Attributes = Type == XMLType.Element ? Enumerable.Range(0, Current.Attributes.Length).Select(index => Current.Attributes.Item(index)).ToDictionary(attribute => attribute.NodeName, attribute => attribute.NodeValue) : null;

                return result;
            });

            return await task.ConfigureAwait(false);
        }

        /// <summary>
        /// Restarts the walk so that the next Read returns the first node again; the current-node
        /// properties keep their old values until that Read.
        /// </summary>
        public async Task Reset()
        {
            await Task.Run(() => Enumerator.Reset()).ConfigureAwait(false);
        }

        /// <summary>
        /// Walks the node's first child and the siblings that follow it, and every GetEnumerator
        /// call returns an independent cursor.
        /// </summary>
        class XMLParserEnumerable : IEnumerable<INode>
        {
            INode node;

            public XMLParserEnumerable(INode doc)
            {
                node = doc.FirstChild;
            }

            public IEnumerator<INode> GetEnumerator()
            {
                return new XMLParserEnumerator(node);
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            class XMLParserEnumerator : IEnumerator<INode>
            {
                INode node;
                INode firstNode;
                /// <summary>
                /// Separates the first MoveNext, which jumps to firstNode, from later calls, which
                /// step to the next sibling.
                /// </summary>
                bool beforeStart = true;

                public XMLParserEnumerator(INode node)
                {
                    this.firstNode = node;
                }


                public INode Current
                {
                    get { return node; }
                }

                object System.Collections.IEnumerator.Current
                {
                    get { return Current; }
                }

                public void Dispose()
                {
                }

                /// <summary>
                /// True for a node of any kind other than element, text or CDATA, such as a comment
                /// or a processing instruction.
                /// </summary>
                bool Invalid
                {
                    get { return Current != null && Current.NodeType != CdataSectionNode && Current.NodeType != TextNode && Current.NodeType != ElementNode; }
                }

                bool TextEmpty
                {
                    get
                    {
                        bool isEmpty = false;
                        if (Current != null)
                        {
                            if (Current.NodeType == TextNode || Current.NodeType == CdataSectionNode)
                            {
                                isEmpty = Current.NodeValue.Trim().Length == 0;
                            }
                        }
                        return isEmpty;
                    }
                }
                  
                /// <summary>
                /// Once node is null it stays null, so calls after the end keep returning false.
                /// The loop ends on a kept node or past the last sibling, because both checks are
                /// false for null.
                /// </summary>
                public bool MoveNext()
                {
                    if (beforeStart)
                    {
                        beforeStart = false;
                        node = firstNode;
                    }
                    else if (node != null)
                    {
                        node = node.NextSibling;
                    }

                    while (Invalid || TextEmpty)
                    {
                        node = node.NextSibling;
                    }

                    return node != null;
                }

                /// <summary>
                /// After Reset, the next MoveNext begins at firstNode again.
                /// </summary>
                public void Reset()
                {
                    node = null;
                    beforeStart = true;
                }
            }
        }
    }
}
