/*
 * Base Xamarin.Forms renderer for BrowserView that hands its element handling to a sub-renderer
 * supplied by a derived class. The parent owns the real native FrameLayout. The sub-renderer reads
 * it through ParentControl and installs it through SetParentNativeView. Element changes are
 * forwarded to the sub-renderer after the base handling. Exceptions from these forwarded calls are
 * logged through the native bridge instead of propagating.
 */
using Android.Content;
using Android.Widget;
using System;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.UI.BrowserView;
using xampc = Xamarin.Forms.Platform.Android;

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
    public abstract class BaseParentRender : xampc.ViewRenderer<DRABEZA.Mobile.UI.BrowserView.BrowserView, global::Android.Widget.FrameLayout>, IParentRenderer
    {
        public BaseParentRender(Context context) : base(context)
        {
            // CreateSubRenderer is a virtual call made from this constructor, so the derived
            // override runs before the derived constructor body. It can only rely on derived
            // fields set by field initializers.
            subRenderer = CreateSubRenderer();
        }

        private ISubrenderer subRenderer;
        protected abstract ISubrenderer CreateSubRenderer();

        public FrameLayout ParentControl { get => Control; }


        public DRABEZA.Mobile.UI.BrowserView.BrowserView ParentBrowserView
        {
            get
            {
                if (Element == null)
                    return null;
                return base.Element;
            }
        }



        public void SetParentNativeView(FrameLayout layout)
        {
            // A null layout leaves the current native control in place.
            if (layout == null)
                return;
            try
            {
                SetNativeControl(layout);
            }
            catch (Exception e)
            {
                LogException(e);
            }
        }

        private static void LogException(Exception ex)
        {
            // Every step is null-conditional, so a missing factory, bridge, log generator or log
            // drops the exception silently.
            Inject.Inject.Services.Service<INativeBridgeFactory>()?.NativeBridge?.LogGenerator?.makeAppropriateLog()?.Log(ex);
        }

        protected override void OnElementChanged(xampc.ElementChangedEventArgs<DRABEZA.Mobile.UI.BrowserView.BrowserView> e)
        {
            base.OnElementChanged(e);
            try
            {
                // The sub-renderer sees the same event arguments after the base renderer has
                // already handled them.
                this.subRenderer.OnSubElementChanged(e);

            }
            catch (Exception m)
            {
                LogException(m);
            }
        }
    }
}
