/*
 * Shows modal alerts for the native bridge, built in code on the owner Activity with one
 * equal-width button per choice. The caller's callback receives the chosen title with false, or
 * null with true when the dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using Android.App;
using AndroidX.AppCompat.App;
using Font = Xamarin.Forms.Font;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using DRABEZA.Mobile.Services;
using DRABEZA.Mobile.Inject.Api;

namespace DRABEZA.Mobile.Services.Impl.Android.NativeBridge {
	public class AndroidAlerter : IAlerter {
		private Activity owner;

		public AndroidAlerter(Activity owner) {
			this.owner = owner;
		}

		private class ChoiceValidationResults {
			public bool valid { get; private set; }
			public bool positiveInvalid { get; private set; }
			public bool negativeInvalid { get; private set; }
			public bool choicesIsNull { get; private set; }
			public ChoiceValidationResults(bool valid, bool positiveInvalid, bool negativeInvalid, bool choicesIsNull) {
				this.valid = valid;
				this.positiveInvalid = positiveInvalid;
				this.negativeInvalid = negativeInvalid;
				this.choicesIsNull = choicesIsNull;
				}
		}

		private ChoiceValidationResults ValidateChoices(string[] choices, string positiveChoice, string negativeChoice) {
			if (choices == null) {
				return new ChoiceValidationResults(false, positiveChoice != null, negativeChoice != null, true);
			}
			List<string> theChoices = new List<string>(choices);
			if (positiveChoice == null) {
				if (negativeChoice == null) {
					return new ChoiceValidationResults(true, false, false, false);
				}
				bool negValid = theChoices.Contains(negativeChoice);
				return new ChoiceValidationResults(negValid, !negValid, false, false);
			}
			if (negativeChoice == null) {
				bool posValid = theChoices.Contains(positiveChoice);
				return new ChoiceValidationResults(posValid, false, !posValid, false);
			}
			bool isValidPositive = theChoices.Contains(positiveChoice);
			bool isValidNegative = theChoices.Contains(negativeChoice);
			return new ChoiceValidationResults(isValidPositive && isValidNegative, !isValidPositive, !isValidNegative, false);
		}

	

		public void AlertMessage(string title, string message, string[] buttons, Action<string, bool> callback) {
			AlertDialog dialog;
			// Null or empty buttons reach the else branch and throw, so callers must supply at
			// least one choice.
			if (buttons != null && buttons.Length >= 1) {
				var builder = new AlertDialog.Builder(owner);
				// The selector is registered only as the cancel listener, so it handles back-press
				// and outside-touch cancels.
				var clicked = new AlertDialogSelector(callback, buttons);
				// The choices are the buttons of the bar below, so they are not listed as items too.
				builder.SetTitle(title)
				.SetMessage(message)
				.SetOnCancelListener(clicked);
				LinearLayout buttonbar = new LinearLayout(owner);
				buttonbar.Orientation = Orientation.Horizontal;
				for (int i = 0; i < buttons.Length; i++) {
					Button button = new Button(owner);
					button.SetText(buttons[i].ToCharArray(), 0, buttons[i].Length);
					// Zero width with weight 1 makes the buttons split the bar evenly: three
					// buttons each take a third of it, whatever their text length.
					LinearLayout.LayoutParams lParams = new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.WrapContent);
					lParams.Weight = 1.0f;
					buttonbar.AddView(button, lParams);
					
				}
				builder.SetView(buttonbar);
				// The dialog is created before the listeners are attached because each click
				// handler closes over it in order to dismiss it.
				dialog = builder.Create();
				// Only buttons were added to the bar, so child i carries the title buttons[i].
				for (int i = 0; i < buttonbar.ChildCount; i++) {
					View aView = buttonbar.GetChildAt(i);
					if (aView is Button) {
						// theNumber copies i because all iterations of a for loop share one
						// variable. Capturing i directly would make every button see
						// buttons.Length after the loop and index out of range.
						var theNumber = i;
						// Button clicks call the callback wrapped by ISafeCallbackFactory, while a
						// cancel calls it directly through the selector.
						var safe = this.InjectService<ISafeCallbackFactory>().GenerateSafeCallbackFromAction(callback).AsCallBack;
						Button button = (Button)aView;
						// Dismissing first means the dialog is closed by the time the callback
						// runs; a click always reports false for cancelled.
						button.SetOnClickListener(new ButtonClick(() => { dialog.Dismiss();  safe(buttons[theNumber], false); }));
					}
				}
				dialog.Show();
			}
			else {
				throw new Exception("Dialog Option Buttons must have at least one buttons not be null.");
			}
		}
		/// <summary>
		/// Adapts a C# Action to Android's click-listener interface; deriving from Java.Lang.Object
		/// lets it be handed to the Java side.
		/// </summary>
		private class ButtonClick : Java.Lang.Object, View.IOnClickListener {
			private Action action;
			public ButtonClick(Action action) {
				this.action = action;
			}
			public void OnClick(View view) {
				action();
			}
		}

		private class AlertDialogSelector : Java.Lang.Object, IDialogInterfaceOnClickListener,
			IDialogInterfaceOnCancelListener {
			private Action<string, bool> callback;
			private string[] choices;
			public AlertDialogSelector(Action<string, bool> callback, string[] choices) {
				this.choices = choices;
				// A null callback is replaced with an empty delegate, so cancelling an alert that
				// has no callback does nothing.
				this.callback = callback ?? delegate { };
			}

			public void OnNothingSelected(AdapterView parent) {
				callback(null, true);
			}

			public void OnCancel(IDialogInterface dialog) {
				callback(null, true);
			}

			public void OnClick(IDialogInterface dialog, int index) {
				callback(choices[index], false);
			}
		}
	}
}
