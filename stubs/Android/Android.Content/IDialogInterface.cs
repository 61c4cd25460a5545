// Stand-in for android.content.DialogInterface and its listener interfaces.
using System;
using Android.Runtime;

namespace Android.Content
{
	/// <summary>
	/// This stub declares no members, whereas Android's DialogInterface declares Cancel and
	/// Dismiss.
	/// </summary>
	public interface IDialogInterface : IJavaObject
	{
	}

	public interface IDialogInterfaceOnClickListener : IJavaObject
	{
		void OnClick(IDialogInterface dialog, int which);
	}

	public interface IDialogInterfaceOnCancelListener : IJavaObject
	{
		void OnCancel(IDialogInterface dialog);
	}

	public interface IDialogInterfaceOnDismissListener : IJavaObject
	{
		void OnDismiss(IDialogInterface dialog);
	}

	public class DialogClickEventArgs : EventArgs
	{
		internal readonly int Which;

		internal DialogClickEventArgs(int which)
		{
			Which = which;
		}
	}
}
