/*
 * Android renderer for DialogView that shows the element's native view inside a dialog fragment.
 * OnElementChanged subscribes to the element's show and dismiss events and caches the element's
 * native view. Each show creates a new fragment, which moves that cached view into its dialog. The
 * fragment stores the dialog it creates on the renderer, and that stored dialog is what dismiss
 * later closes.
 */
using Android.OS;
using Android.Util;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using DRABEZA.Mobile.UI.DialogView;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Button = Xamarin.Forms.Button;
[assembly: ExportRenderer(typeof(DRABEZA.Mobile.UI.DialogView.DialogView), typeof(DRABEZA.Mobile.UI.Impl.Android.DialogView.AndroidContentView))]

namespace DRABEZA.Mobile.UI.Impl.Android.DialogView
{
    public class AndroidContentView : ViewRenderer<UI.DialogView.DialogView, global::Android.Views.View>
    {
        private global::Android.Views.View dialogView = null;
        private global::Android.App.Dialog dialog;

        public AndroidContentView(global::Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<UI.DialogView.DialogView> e)
        {
            base.OnElementChanged(e);
            // Unhooks the replaced element so its events no longer open or close dialogs through
            // this renderer.
            if (e.OldElement != null)
            {
                e.OldElement.ShowDialogEvent -= ShowDialog;
				e.OldElement.DismissDialogEvent -= DismissDialog;
				dialogView = null;
            }

            if (e.NewElement != null)
            {
                e.NewElement.ShowDialogEvent += ShowDialog;
				e.NewElement.DismissDialogEvent += DismissDialog;
				dialogView = e.NewElement.GetRenderer().View;
            }
        }

        private void DismissDialog()
        {
            // Does nothing before any dialog has been created; after that it closes the most
            // recently created one.
            dialog?.Dismiss();
        }

		private void ShowDialog()
		{
            AndroidDialogFragment fragment = new AndroidDialogFragment(this);
            // Context must be a FormsAppCompatActivity. The tag carries the current time in
            // milliseconds, so each show gets its own tag.
            fragment.Show((Context as FormsAppCompatActivity).SupportFragmentManager, $"AndroidContentView_{Java.Lang.JavaSystem.CurrentTimeMillis()}");
		}

        class AndroidDialogFragment : AppCompatDialogFragment
        {
            private AndroidContentView parent;

            public AndroidDialogFragment(AndroidContentView parent)
            {
                this.parent = parent;
            }

			/// <summary>
			/// Hands back the same view instance every time the fragment creates its view, taken out of
			/// the page (or the last dialog) first, as a view has one parent.
			/// </summary>
			public override global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
			{
				(parent.dialogView.Parent as ViewGroup)?.RemoveView(parent.dialogView);
				return parent.dialogView;
            }

			public override global::Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
			{
				// Stores the dialog on the renderer as it is created, so DismissDialog can reach
				// it.
				return parent.dialog = base.OnCreateDialog(savedInstanceState);
			}
        }
    }
}
