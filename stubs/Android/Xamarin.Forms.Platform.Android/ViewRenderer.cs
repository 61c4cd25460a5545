// Stand-in for Xamarin.Forms.Platform.Android.ViewRenderer: a renderer holding one native control.
using Android.Content;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
	{
		protected ViewRenderer(Context context) : base(context)
		{
		}

		public TNativeView Control { get; private set; }

		/// <summary>
		/// Only swaps the child; Xamarin.Forms also hooks focus changes.
		/// </summary>
		protected void SetNativeControl(TNativeView control)
		{
			if (Control != null)
			{
				children.Remove(Control);
				Control.Parent = null;
			}
			Control = control;
			AddView(control);
		}
	}
}
