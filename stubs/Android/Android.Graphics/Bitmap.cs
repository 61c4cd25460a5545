// Stand-in for android.graphics.Bitmap (only passed through).
namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		Bitmap()
		{
		}
	}
}
