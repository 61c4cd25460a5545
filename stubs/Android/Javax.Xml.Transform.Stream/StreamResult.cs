// Stand-in for javax.xml.transform.stream.StreamResult.
using Java.IO;

namespace Javax.Xml.Transform.Stream
{
	public class StreamResult : Java.Lang.Object, IResult
	{
		internal readonly Writer Writer;

		public StreamResult(Writer writer)
		{
			Writer = writer;
		}
	}
}
