/*
 * Shows long Android toasts on behalf of Xamarin Forms views. ToastProvider keeps one Toast per
 * view, built from the Android context of that view's renderer, and reuses it on later calls.
 */
using DRABEZA.Mobile.Services.Toast;
using Xamarin.Forms;

using Forms = Xamarin.Forms.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using System.Collections.Generic;

namespace DRABEZA.Mobile.Services.Impl.Android.Toast
{
    public class ToastProvider : IToastProvider
    {
        Dictionary<View, IToast> toasts = new Dictionary<View, IToast>();
        public IToast GetToastFromViewContext(View view)
        {
            if (view == null)
            {
                return null;
            }

            // A new Toast is made on the first request or when the cached entry is null, and the
            // view must already have a renderer.
            if (!toasts.ContainsKey(view) || toasts[view] == null)
            {
                Context context = view.GetRenderer().View.Context;
                toasts[view] = new Toast(context);
            }

            return toasts[view];
        }
    }

    class Toast : IToast
    {
        Context AndroidContext { get; }

        public Toast(Context androidContext)
        {

            AndroidContext = androidContext;
        }

        void IToast.Toast(string message)
        {
            global::Android.Widget.Toast.MakeText(AndroidContext, message, global::Android.Widget.ToastLength.Long).Show();
        }
    }
}
