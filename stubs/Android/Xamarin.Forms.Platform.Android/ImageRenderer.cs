// Stand-in for Xamarin.Forms.Platform.Android.ImageRenderer: an ImageView control.
using Android.Content;
using AImageView = Android.Widget.ImageView;

namespace Xamarin.Forms.Platform.Android
{
	public class ImageRenderer : ViewRenderer<Image, AImageView>
	{
		public ImageRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
		{
			base.OnElementChanged(e);
			// The image's Source is never loaded into the control here.
			if (e.NewElement != null && Control == null)
				SetNativeControl(new AImageView(Context));
		}
	}
}
