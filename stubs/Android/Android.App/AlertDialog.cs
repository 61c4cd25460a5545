// Stand-in for android.app.AlertDialog and its Builder; their behaviour comes with the dialogs issue.
using System;
using Android.Content;

namespace Android.App
{
	public class AlertDialog : Dialog
	{
		protected AlertDialog(Context context) : base(context)
		{
		}

		public class Builder : Java.Lang.Object
		{
			public Builder(Context context)
			{
			}

			public virtual Builder SetTitle(string title) => throw new NotImplementedException();

			public virtual Builder SetMessage(string message) => throw new NotImplementedException();

			public virtual Builder SetNeutralButton(int textId, IDialogInterfaceOnClickListener listener) => throw new NotImplementedException();

			public virtual Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => throw new NotImplementedException();

			public virtual Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => throw new NotImplementedException();

			public virtual Builder SetOnCancelListener(IDialogInterfaceOnCancelListener onCancelListener) => throw new NotImplementedException();

			public virtual AlertDialog Create() => throw new NotImplementedException();

			public virtual AlertDialog Show() => throw new NotImplementedException();
		}
	}
}
