// Stand-in for android.app.AlertDialog and its Builder: the builder's settings go on the dialog (see Dialog).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;

namespace Android.App
{
	public class AlertDialog : Dialog
	{
		protected AlertDialog(Context context) : base(context)
		{
		}

		public class Builder : Java.Lang.Object
		{
			readonly Context context;
			readonly List<Action<Dialog>> steps = new List<Action<Dialog>>();

			public Builder(Context context)
			{
				this.context = context;
			}

			Builder Step(Action<Dialog> step)
			{
				steps.Add(step);
				return this;
			}

			public virtual Builder SetTitle(string title) => Step(d => d.Title = title);

			public virtual Builder SetMessage(string message) => Step(d => d.Message = message);

			public virtual Builder SetNeutralButton(int textId, IDialogInterfaceOnClickListener listener) => Step(d => d.Buttons[Neutral] = (TextView.FrameworkText(textId), OnClick(listener)));

			public virtual Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.Buttons[Positive] = (text, OnClick(handler)));

			public virtual Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.Buttons[Negative] = (text, OnClick(handler)));

			public virtual Builder SetOnCancelListener(IDialogInterfaceOnCancelListener onCancelListener) => Step(d => d.SetOnCancelListener(onCancelListener));

			public virtual AlertDialog Create()
			{
				var dialog = new AlertDialog(context);
				steps.ForEach(step => step(dialog));
				return dialog;
			}

			public virtual AlertDialog Show()
			{
				var dialog = Create();
				dialog.Show();
				return dialog;
			}
		}
	}
}
