/*
 * Xamarin.Forms renderer for BrowserView backed by a FrameLayout. On an element change it runs the
 * base handling, then reads the old element and the current Control into locals and does nothing
 * further with them.
 */
using Android.Content;
using Android.Widget;
using DRABEZA.Mobile.Services.Impl.Android.ContentHeightMeasurer;
using DRABEZA.Mobile.Services.Impl.Android.NestedScrollingToggler;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.UI.BrowserView;
using Xamarin.Forms.Platform.Android;

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView2
{
    class BrowserViewRenderer : ViewRenderer<global::DRABEZA.Mobile.UI.BrowserView.BrowserView, FrameLayout>
    {

        #region Constructors (1) 

        public BrowserViewRenderer(Context ctx) : base(ctx)
        {


        }

        #endregion Constructors 

        #region Methods (1) 

        protected override void OnElementChanged(ElementChangedEventArgs<global::DRABEZA.Mobile.UI.BrowserView.BrowserView> e)
        {
            base.OnElementChanged(e);
            var z = e.OldElement;
            // NewElement is null when the renderer is being detached from its element, so Control
            // is read only while an element is attached.
            if (e.NewElement != null)
            {
                var container = this.Control;
            }
        }

        #endregion Methods 
    }
}
