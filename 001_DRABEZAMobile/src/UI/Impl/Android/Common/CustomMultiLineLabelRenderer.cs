/*
 * Android renderer for MultiLineLabel that fixes the native label to the element's Lines count.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using DRABEZA.Mobile.UI.Common;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
[assembly: ExportRenderer(typeof(MultiLineLabel), typeof(DRABEZA.Mobile.UI.Impl.Android.Common.CustomMultiLineLabelRenderer))]

namespace DRABEZA.Mobile.UI.Impl.Android.Common
{
	public class CustomMultiLineLabelRenderer : LabelRenderer
	{
		public CustomMultiLineLabelRenderer( Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);
			var label = (MultiLineLabel)Element;
			// A Lines value of -1 keeps the stock behaviour. Any other value, for example 3, turns
			// off single-line mode and makes the view exactly 3 lines tall.
			if (label != null && label.Lines != -1)
			{
				Control.SetSingleLine(false);
				Control.SetLines(label.Lines);
			}
		}
	}
}
