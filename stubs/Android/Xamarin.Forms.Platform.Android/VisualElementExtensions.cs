// Stand-in for Xamarin.Forms.Platform.Android.VisualElementExtensions.
namespace Xamarin.Forms.Platform.Android
{
	public static class VisualElementExtensions
	{
		public static IVisualElementRenderer GetRenderer(this VisualElement self)
		{
			return Platform.GetRenderer(self);
		}
	}
}
