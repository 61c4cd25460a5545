/*
 * Android renderer for HyperLinkSensitiveLabel that replaces the stock label control with a new
 * TextView. The new view's auto-link mask turns web addresses, emails, phone numbers and map
 * addresses in the text into tappable links.
 */
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using DRABEZA.Mobile.UI.Common;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
[assembly: ExportRenderer(typeof(HyperLinkSensitiveLabel), typeof(DRABEZA.Mobile.UI.Impl.Android.Common.HyperlinkSensitiveLabelRenderer))]

namespace DRABEZA.Mobile.UI.Impl.Android.Common
{
    public class HyperlinkSensitiveLabelRenderer : LabelRenderer
    {
        public HyperlinkSensitiveLabelRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            var relativeLabel = (HyperLinkSensitiveLabel)Element;
            if (relativeLabel == null)
            {
                return;
            }
            // Text, size and colour are read from the element once, when it is attached here.
            var renderedLabel = new TextView(Context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent),
                AutoLinkMask = global::Android.Text.Util.MatchOptions.All,
                Text = relativeLabel.Text
            };
            // Size is applied in density-independent pixels, so a FontSize of 14 gives 14 dip.
            renderedLabel.SetTextSize(global::Android.Util.ComplexUnitType.Dip, (float) relativeLabel.FontSize);
            renderedLabel.SetTextColor(relativeLabel.TextColor.ToAndroid());
            SetNativeControl(renderedLabel);
        }
    }
}
