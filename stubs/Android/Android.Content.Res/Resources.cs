// Stand-in for android.content.res.Resources: raw resources found through the app's Resource classes, the framework white, an xhdpi screen (density 2, as 320 dpi) whose panel measures 300 x 302 dpi.
using System.IO;
using Android.Graphics;
using Android.Util;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		internal Resources()
		{
		}

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { Density = 2, Xdpi = 300, Ydpi = 302 };

		public Stream OpenRawResource(int id) => System.IO.File.OpenRead(Shadows.ShadowApplication.ResourceFile(id) ?? throw NotFound(id));

		public Color GetColor(int id) => GetColor(id, null);

		public Color GetColor(int id, Theme theme) => id == Android.Resource.Color.White ? new Color(unchecked((int)0xFFFFFFFF)) : throw NotFound(id);

		static NotFoundException NotFound(int id) => new NotFoundException("Resource ID #0x" + id.ToString("x"));

		public sealed class Theme : Java.Lang.Object
		{
			internal Theme()
			{
			}

			public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray();
		}

		public class NotFoundException : Java.Lang.Exception
		{
			public NotFoundException(string name) : base(name)
			{
			}
		}
	}
}
