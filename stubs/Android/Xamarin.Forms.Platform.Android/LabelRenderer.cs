// Stand-in for Xamarin.Forms.Platform.Android.LabelRenderer: a TextView showing the label's text.
using System.ComponentModel;
using Android.Content;
using ATextView = Android.Widget.TextView;

namespace Xamarin.Forms.Platform.Android
{
	public class LabelRenderer : ViewRenderer<Label, ATextView>
	{
		public LabelRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement == null)
				return;
			if (Control == null)
				SetNativeControl(new ATextView(Context));
			// Only Text is copied here; Xamarin.Forms also applies font, color and alignment.
			Control.Text = e.NewElement.Text;
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == Label.TextProperty.PropertyName && Control != null)
				Control.Text = Element.Text;
		}
	}
}
