/*
 * Sub-renderer base that reuses ViewRenderer's element-change logic but sends Control,
 * SetNativeControl and BrowserView to its parent renderer, so the native FrameLayout lives on the
 * parent.
 */
using Android.Content;
using Xamarin.Forms.Platform.Android;

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
    public class BaseSubrenderer : ViewRenderer<DRABEZA.Mobile.UI.BrowserView.BrowserView, global::Android.Widget.FrameLayout>, ISubrenderer
    {
        public BaseSubrenderer(Context context, IParentRenderer pRender) : base(context)
        {
            this.PRender = pRender;
        }
        public IParentRenderer PRender { get; }


        public void OnSubElementChanged(ElementChangedEventArgs<DRABEZA.Mobile.UI.BrowserView.BrowserView> e)
        {
            OnElementChanged(e);
        }

        /// <summary>
        /// This hides the inherited member with new rather than overriding it. Only code compiled
        /// against this type or a derived one sees the parent's control, while ViewRenderer's own
        /// code keeps using its own Control.
        /// </summary>
        protected new global::Android.Widget.FrameLayout Control => PRender.ParentControl;

        protected new void SetNativeControl(global::Android.Widget.FrameLayout outf)
        {
            this.PRender.SetParentNativeView(outf);
        }

        public DRABEZA.Mobile.UI.BrowserView.BrowserView BrowserView => this.PRender.ParentBrowserView;
    }
}
