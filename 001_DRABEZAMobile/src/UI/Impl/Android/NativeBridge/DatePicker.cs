/*
 * Android date picker that shows a plain Dialog with a DatePicker widget above a Cancel/OK button
 * row, and reports the picked date through DatePicked. The widget writes every change into Date as
 * the user scrolls. Show saves the starting date. OK dismisses the dialog, while Cancel cancels
 * it, which restores the saved date before the dismissal. Each close therefore raises DatePicked
 * from OnDismiss.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject.Android;
using DRABEZA.Mobile.Inject.Api;

namespace DRABEZA.Mobile.UI.Impl.Android.NativeBridge
{
	class DatePicker : Java.Lang.Object, IDatePicker, global::Android.Widget.DatePicker.IOnDateChangedListener, IDialogInterfaceOnDismissListener, IDialogInterfaceOnCancelListener
	{
		public event DatePickedEvent DatePicked;

		private DateTime Date { get; set; } = DateTime.Now;

		/// <summary>
		/// Date when the dialog opened; Cancel goes back to it.
		/// </summary>
		private DateTime shownDate;

		public DatePicker(Context context)
		{
			Context = context;
		}

		private Context Context { get; }

		public void OnDateChanged(global::Android.Widget.DatePicker view, int year, int monthOfYear, int dayOfMonth)
		{
			// Android months count from 0, so a widget month of 0 is stored as month 1.
			Date = new DateTime(year, monthOfYear + 1, dayOfMonth);
		}

		public void Show()
		{
			shownDate = Date;
			var container = new LinearLayout(Context);

			var newDatePicker = new global::Android.Widget.DatePicker(Context);

			// This is the reverse shift, where Date.Month 1 is passed as 0. Passing this registers
			// OnDateChanged as the widget's change listener.
			newDatePicker.Init(Date.Year, Date.Month - 1, Date.Day, this);

			container.AddView(newDatePicker);
			
			//button time
			var negativeButton = new Button(Context);
			negativeButton.SetText(global::Android.Resource.String.Cancel);

			var posButton = new Button(Context);
			posButton.SetText(global::Android.Resource.String.Ok);
			var negativeLayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
			{
				Gravity = GravityFlags.Start
			};

			// An empty layout with weight 1 takes the row's spare width, pushing Cancel to the
			// start edge and OK to the end edge.
			var middleSpacer = new LinearLayout(Context);

			var middleLayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
			{
				Weight = 1
			};
			var posLayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
			{
				Gravity = GravityFlags.End
			};

			var buttonLayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

			var buttonContainer = new LinearLayout(Context)
			{
				Orientation = Orientation.Horizontal
			};

			var containerLineLayoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

			buttonContainer.AddView(negativeButton, negativeLayoutParams);
			buttonContainer.AddView(middleSpacer, middleLayoutParams);
			buttonContainer.AddView(posButton, posLayoutParams);

			var allContainer = new LinearLayout(Context);
			allContainer.AddView(container, buttonLayoutParams);
			allContainer.AddView(buttonContainer, containerLineLayoutParams);
			allContainer.Orientation = Orientation.Vertical;
			
			// Both listeners are this object. When the dialog is cancelled, Android calls the
			// cancel listener before the dismiss listener, so OnCancel restores Date before
			// OnDismiss reports it.
			var dialog = new Dialog(Context);
			dialog.SetOnCancelListener(this);
			dialog.SetOnDismissListener(this);
			posButton.SetOnClickListener(new OkClickListener(dialog));
			negativeButton.SetOnClickListener(new CancelClickListener(dialog));
			dialog.SetContentView(allContainer);
			dialog.Show();
		}
		/// <summary>
		/// Reports whatever Date holds when the dialog closes; after a cancel, the date it opened with.
		/// </summary>
		public void OnDismiss(IDialogInterface dialog)
		{
			DatePicked?.Invoke(Date);
		}

		public void OnCancel(IDialogInterface dialog)
		{
			Date = shownDate;
		}

		public void Reset()
		{
			// Resets to the current time, including the time of day, and reports it at once
			// without opening a dialog.
			Date = DateTime.Now;
			DatePicked?.Invoke(Date);
		}

		class OkClickListener : Java.Lang.Object, View.IOnClickListener
		{

			public OkClickListener(Dialog dialog)
			{
				Dialog = dialog;
			}

			private Dialog Dialog { get; }

			public void OnClick(View v)
			{
				// Dismiss fires only OnDismiss, so the date the widget last reported is kept.
				Dialog.Dismiss();
			}
		}
		class CancelClickListener : Java.Lang.Object, View.IOnClickListener
		{
			public CancelClickListener(Dialog dialog)
			{
				Dialog = dialog;
			}

			private Dialog Dialog { get; }

			public void OnClick(View v)
			{
				// Cancel fires OnCancel and then OnDismiss.
				Dialog.Cancel();
			}
		}
	}
}
