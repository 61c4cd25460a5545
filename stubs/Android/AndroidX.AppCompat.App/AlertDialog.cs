// Stand-in for androidx.appcompat.app.AlertDialog and its Builder: the builder's settings are kept on the dialog.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;

namespace AndroidX.AppCompat.App
{
	public class AlertDialog : Android.App.Dialog
	{
		/// <summary>Android's button ids: positive -1, negative -2, neutral -3.</summary>
		internal const int Positive = -1, Negative = -2, Neutral = -3;

		internal string Title, Message;
		internal int Icon;
		internal bool Cancelable = true;
		internal string[] Items;
		internal IDialogInterfaceOnClickListener ItemsListener;
		internal Android.Views.View CustomView;
		internal readonly Dictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)>();

		internal AlertDialog(Context context) : base(context)
		{
		}

		public class Builder : Java.Lang.Object
		{
			readonly Context context;
			readonly List<Action<AlertDialog>> steps = new List<Action<AlertDialog>>();

			public Builder(Context context)
			{
				this.context = context;
			}

			Builder Step(Action<AlertDialog> step)
			{
				steps.Add(step);
				return this;
			}

			public Builder SetTitle(string title) => Step(d => d.Title = title);

			public Builder SetMessage(string message) => Step(d => d.Message = message);

			public Builder SetIcon(int iconId) => Step(d => d.Icon = iconId);

			public Builder SetCancelable(bool cancelable) => Step(d => d.Cancelable = cancelable);

			public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) => Step(d => d.Buttons[Neutral] = (TextView.FrameworkText(textId), handler));

			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.Buttons[Positive] = (text, handler));

			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Step(d => d.Buttons[Negative] = (text, handler));

			public Builder SetItems(string[] items, IDialogInterfaceOnClickListener handler) => Step(d => { d.Items = items; d.ItemsListener = handler; });

			public Builder SetOnCancelListener(IDialogInterfaceOnCancelListener onCancelListener) => Step(d => d.SetOnCancelListener(onCancelListener));

			public Builder SetView(Android.Views.View view) => Step(d => d.CustomView = view);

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
