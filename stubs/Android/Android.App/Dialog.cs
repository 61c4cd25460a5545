// Stand-in for android.app.Dialog; its behaviour comes with the dialogs issue.
using System;
using Android.Content;
using Android.Views;

namespace Android.App
{
	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		public Dialog(Context context)
		{
		}

		public virtual void SetOnCancelListener(IDialogInterfaceOnCancelListener listener) => throw new NotImplementedException();

		public virtual void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) => throw new NotImplementedException();

		public virtual void SetContentView(View view) => throw new NotImplementedException();

		public virtual void Show() => throw new NotImplementedException();

		public virtual void Dismiss() => throw new NotImplementedException();

		public virtual void Cancel() => throw new NotImplementedException();
	}
}
