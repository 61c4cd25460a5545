/*
 * Android web view renderer for InterscrollableWebView that lets the page scroll inside an
 * enclosing scrollable container. It also shows a vertical scrollbar drawn inside the content.
 */
using Android.Content;
using Android.Views;
using Android.Webkit;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WebView = Xamarin.Forms.WebView;
[assembly: ExportRenderer(typeof(DRABEZA.Mobile.UI.Courses.InterscrollableWebView), typeof(DRABEZA.Mobile.UI.Impl.Android.Courses.InterscrollableWebViewRenderer))]

namespace DRABEZA.Mobile.UI.Impl.Android.Courses
{
    public class InterscrollableWebViewRenderer : WebViewRenderer
    {
        public InterscrollableWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            //do not do this twice.
            if (e.OldElement != null)
            {
                return;
            }
            Control.OverScrollMode = OverScrollMode.Always;
            Control.ScrollBarStyle = ScrollbarStyles.InsideInset;
            // DroidTouchListener keeps parents from intercepting touches during a gesture, so
            // drags scroll the web content instead of the container.
            Control.SetOnTouchListener(new DroidTouchListener());
            Control.VerticalScrollBarEnabled = true;
            Control.ScrollBarStyle = ScrollbarStyles.InsideInset;
            // An empty attribute set still gives a TypedArray that InitializeScrollbars accepts,
            // and it is recycled once used.
            var styledAttributes = Control.Context.Theme.ObtainStyledAttributes(new int[0]);
            InitializeScrollbars(styledAttributes);
            styledAttributes.Recycle();
        }
    }
}
