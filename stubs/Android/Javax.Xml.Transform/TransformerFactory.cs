// Stand-in for javax.xml.transform.TransformerFactory.
namespace Javax.Xml.Transform
{
	public abstract class TransformerFactory : Java.Lang.Object
	{
		public static TransformerFactory NewInstance() => new Factory();

		public virtual Transformer NewTransformer() => new Identity();

		sealed class Factory : TransformerFactory
		{
		}

		sealed class Identity : Transformer
		{
		}
	}
}
