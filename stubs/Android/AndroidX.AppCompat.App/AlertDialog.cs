// Stand-in for androidx.appcompat.app.AlertDialog and its Builder: the builder's settings go on the dialog (see Android.App.Dialog).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Widget;

namespace AndroidX.AppCompat.App
{
	public class AlertDialog : Dialog
	{
		internal AlertDialog(Context context) : base(context)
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

			public Builder SetTitle(string title) => Step(d => d.Title = title);

			public Builder SetMessage(string message) => Step(d => d.Message = message);

			/// <summary>
			/// The icon id is ignored here, unlike Android's builder, which sets the dialog's icon.
			/// </summary>
			public Builder SetIcon(int iconId) => this;

			public Builder SetCancelable(bool cancelable) => Step(d => d.Cancelable = cancelable);

			public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) => Step(d => d.Buttons[Neutral] = (TextView.FrameworkText(textId), OnClick(handler)));

			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.Buttons[Positive] = (text, OnClick(handler)));

			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.Buttons[Negative] = (text, OnClick(handler)));

			public Builder SetItems(string[] items, IDialogInterfaceOnClickListener handler) => Step(d => { d.Items = items; d.ItemsListener = handler; });

			public Builder SetOnCancelListener(IDialogInterfaceOnCancelListener onCancelListener) => Step(d => d.SetOnCancelListener(onCancelListener));

			public Builder SetView(Android.Views.View view) => Step(d => d.ContentView = view);

			public AlertDialog Create()
			{
				var dialog = new AlertDialog(context);
				steps.ForEach(step => step(dialog));
				return dialog;
			}

			public AlertDialog Show()
			{
				var dialog = Create();
				dialog.Show();
				return dialog;
			}
		}
	}
}
