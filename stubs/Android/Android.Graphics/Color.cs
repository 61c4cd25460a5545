// Stand-in for android.graphics.Color: an ARGB value.
namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;

		public Color(int argb)
		{
			this.argb = argb;
		}

		public static implicit operator int(Color color) => color.argb;
	}
}
