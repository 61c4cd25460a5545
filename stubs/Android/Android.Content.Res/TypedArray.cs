// Stand-in for android.content.res.TypedArray (only recycled).
namespace Android.Content.Res
{
	public class TypedArray : Java.Lang.Object
	{
		internal TypedArray()
		{
		}

		public void Recycle()
		{
		}
	}
}
