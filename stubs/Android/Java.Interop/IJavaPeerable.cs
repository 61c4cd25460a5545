// Stand-in for Java.Interop's peer interface (a marker here: the binding only passes peers through it).
namespace Java.Interop
{
	public interface IJavaPeerable
	{
	}
}
