/*
 * Asks the user a yes-or-no question in a native Android alert dialog, once an Android Context has
 * been supplied as its initialization object. ShowYesNoDialog returns right after showing the
 * dialog, and the supplied actions run later from the button and cancel callbacks. The wait
 * methods let callers hold off until the Context is set.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.YesNo;

namespace DRABEZA.Mobile.Services.Impl.Android.YesNo
{
    /// <summary>
    /// A yes no dialog is an initializable object that asks the user yes no questions
    /// </summary>
    public class YesNoDialog : IYesNoDialog, IContextInitializer
    {
        public YesNoDialog()
        {
        }

        Context Context { get; set; }

        public void addInitializationObject(object initializationObject)
        {
            // An object that is not a Context sets Context to null.
            Context = initializationObject as Context;
        }

        public void ShowYesNoDialog(string question, string title = null, Action yesAction = null, Action noAction = null, Action cancelAction = null)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(Context);
            // Dismissing the dialog without a button, for example with the back key, runs
            // cancelAction, or noAction when cancelAction is null. So ShowYesNoDialog("Delete?",
            // yesAction: a, noAction: b) runs b on back.
            Action realCancelAction = cancelAction ?? noAction;

            if (title != null)
            {
                builder.SetTitle(title);
            }
            builder.SetMessage(question);


            builder.SetPositiveButton("Yes", (sender, e) =>
            {
                yesAction?.Invoke();
            });

            builder.SetNegativeButton("No", (sender, e) =>
            {
                noAction?.Invoke();
            });

            builder.SetOnCancelListener(new YesCancelListener(realCancelAction));

            var alert = builder.Create();
            alert.Show();
        }

        /// <summary>
        /// Derives from Java.Lang.Object so that the listener can be handed to Android as an
        /// implementation of a Java interface.
        /// </summary>
        class YesCancelListener : Java.Lang.Object, IDialogInterfaceOnCancelListener
        {
            Action realCancelAction;
            public YesCancelListener(Action realCancelAction)
            {
                this.realCancelAction = realCancelAction;
            }

            public void OnCancel(IDialogInterface dialog)
            {
               realCancelAction?.Invoke();
            }
        }

        public async Task WaitForInitializationAsync()
        {
            await Task.Yield();

            // Polls at the app's timer refresh interval until a Context arrives, with no timeout.
            while (Context == null)
            {
                await Task.Delay(await Constants.Async.GetTimerRefreshIntervalMillisecondsAsync().ConfigureAwait(false)).ConfigureAwait(false);
            }
        }

        public void WaitForInitialization(Action doWhenInitialized)
        {
            ContextInitializerShim.WaitForInitialization(this, doWhenInitialized);
        }
    }
}
