/*
 * Android renderer for FontSizeingLabel. After the base renderer has set up its TextView, it
 * switches the view to uniform auto-sizing with default bounds and a single line.
 */
using Android.Content;
using Android.Util;
using AndroidX.Core.Widget;
using DRABEZA.Mobile.UI.Impl.Android;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;
using Label = Xamarin.Forms.Label;
using TextView = Android.Widget.TextView;
using View = Android.Views.View;
[assembly: ExportRenderer(typeof(DRABEZA.Mobile.UI.Common.FontSizeingLabel), typeof(DRABEZA.Mobile.UI.Impl.Android.NativeBridge.FontSizeingLabelRenderer))]

namespace DRABEZA.Mobile.UI.Impl.Android.NativeBridge
{
	public class FontSizeingLabelRenderer : LabelRenderer
	{
		public FontSizeingLabelRenderer(global::Android.Content.Context context) : base(context)
		{
		}

		/// <summary>
		/// Uniform auto-size together with a single line makes long text shrink to fit the
		/// width instead of wrapping.
		/// </summary>
		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
            base.OnElementChanged(e);
			var tv = Control;
			// Nothing is changed when the base renderer has produced no native control.
			if (tv != null)
			{
				// Default bounds leave the minimum size, maximum size and step of auto-sizing to
				// the platform.
				TextViewCompat.SetAutoSizeTextTypeWithDefaults(Control, TextViewCompat.AutoSizeTextTypeUniform);
				tv.SetLines(1);
			}
        }
	}
}
