// Stand-in for javax.xml.parsers.DocumentBuilderFactory.
namespace Javax.Xml.Parsers
{
	public abstract class DocumentBuilderFactory : Java.Lang.Object
	{
		public static DocumentBuilderFactory NewInstance() => new Factory();

		public virtual DocumentBuilder NewDocumentBuilder() => new Builder();

		sealed class Factory : DocumentBuilderFactory
		{
		}

		sealed class Builder : DocumentBuilder
		{
		}
	}
}
