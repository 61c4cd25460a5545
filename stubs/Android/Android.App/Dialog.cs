// Stand-in for android.app.Dialog: a window with content and cancel/dismiss listeners; Show prints it as "[dialog] ..." (Shadows.ShadowDialog).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.App
{
	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		/// <summary>What the user sees; the alert builders fill the alert parts. Buttons by Android's ids: neutral -3, negative -2, positive -1.</summary>
		internal string Title, Message;
		internal bool Cancelable = true, Showing;
		internal string[] Items;
		internal IDialogInterfaceOnClickListener ItemsListener;
		internal View ContentView;
		internal readonly SortedDictionary<int, (string Text, Action<IDialogInterface, int> OnClick)> Buttons = new SortedDictionary<int, (string, Action<IDialogInterface, int>)>();
		IDialogInterfaceOnCancelListener cancelListener;
		IDialogInterfaceOnDismissListener dismissListener;
		bool canceled;
		/// <summary>The window's content parent.</summary>
		readonly ViewGroup content;

		public Dialog(Context context)
		{
			content = new Android.Widget.FrameLayout(context);
		}

		public virtual void SetOnCancelListener(IDialogInterfaceOnCancelListener listener)
		{
			cancelListener = listener;
		}

		public virtual void SetOnDismissListener(IDialogInterfaceOnDismissListener listener)
		{
			dismissListener = listener;
		}

		/// <summary>Puts the view in the window's content parent (so a view that has a parent throws, as on Android).</summary>
		public virtual void SetContentView(View view)
		{
			if (ContentView != null)
				content.RemoveView(ContentView);
			content.AddView(view);
			ContentView = view;
		}

		public virtual void Show()
		{
			if (Showing)
				return;
			Showing = true;
			canceled = false;
			Shadows.ShadowDialog.Shown(this);
		}

		/// <summary>Closes a showing dialog, then tells the dismiss listener.</summary>
		public virtual void Dismiss()
		{
			if (!Showing)
				return;
			Showing = false;
			Shadows.ShadowDialog.Dismissed(this);
			dismissListener?.OnDismiss(this);
		}

		/// <summary>Tells the cancel listener (once per showing), then dismisses.</summary>
		public virtual void Cancel()
		{
			if (!canceled)
			{
				canceled = true;
				cancelListener?.OnCancel(this);
			}
			Dismiss();
		}

		internal const int Positive = -1, Negative = -2, Neutral = -3;

		internal static Action<IDialogInterface, int> OnClick(EventHandler<DialogClickEventArgs> handler) => (dialog, which) => handler?.Invoke(dialog, new DialogClickEventArgs(which));

		internal static Action<IDialogInterface, int> OnClick(IDialogInterfaceOnClickListener listener) => (dialog, which) => listener?.OnClick(dialog, which);
	}
}
