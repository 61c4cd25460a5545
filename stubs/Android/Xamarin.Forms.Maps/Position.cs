// Stand-in for Xamarin.Forms.Maps.Position (only named by an alias).
namespace Xamarin.Forms.Maps
{
	public struct Position
	{
	}
}
