// Shadow accessor for dialogs: the one showing, as the user sees it, and the user's taps (buttons, list items, Back).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Shadows
{
	public static class ShadowDialog
	{
		static readonly List<Dialog> showing = new List<Dialog>();

		/// <summary>The dialog shown last that is still showing, or null.</summary>
		public static Dialog Latest
		{
			get { lock (showing) return showing.LastOrDefault(); }
		}

		/// <summary>Latest as printed, on one line: "title: message (items) content [neutral] [negative] [positive]", or null.</summary>
		public static string Text => Latest is Dialog d ? Describe(d) : null;

		/// <summary>The views of Latest's content (its custom view tree), depth-first.</summary>
		public static IEnumerable<View> Views => Tree(Latest?.ContentView);

		/// <summary>The user taps the button with this text: an alert button (its listener, then dismiss) or a Button in the content.</summary>
		public static void Click(string text)
		{
			var dialog = Latest ?? throw new InvalidOperationException("No dialog is showing");
			var button = dialog.Buttons.FirstOrDefault(b => b.Value.Text == text);
			if (button.Value.Text != null)
			{
				button.Value.OnClick(dialog, button.Key);
				dialog.Dismiss();
				return;
			}
			var view = Views.OfType<Button>().FirstOrDefault(b => b.Text == text) ?? throw new InvalidOperationException("No button \"" + text + "\" in: " + Describe(dialog));
			view.PerformClick();
		}

		/// <summary>The user taps a list item (listed only when the dialog has no message, as on Android): its listener, then dismiss.</summary>
		public static void ClickItem(string item)
		{
			var dialog = Latest ?? throw new InvalidOperationException("No dialog is showing");
			var index = dialog.Message == null && dialog.Items != null ? Array.IndexOf(dialog.Items, item) : -1;
			if (index < 0)
				throw new InvalidOperationException("No item \"" + item + "\" in: " + Describe(dialog));
			dialog.ItemsListener?.OnClick(dialog, index);
			dialog.Dismiss();
		}

		/// <summary>The user presses Back: a cancelable dialog is cancelled.</summary>
		public static void Cancel()
		{
			var dialog = Latest ?? throw new InvalidOperationException("No dialog is showing");
			if (dialog.Cancelable)
				dialog.Cancel();
		}

		internal static void Shown(Dialog dialog)
		{
			lock (showing)
				showing.Add(dialog);
			Console.WriteLine("[dialog] " + Describe(dialog));
		}

		internal static void Dismissed(Dialog dialog)
		{
			lock (showing)
				showing.Remove(dialog);
			Console.WriteLine("[dialog] dismissed");
		}

		static string Describe(Dialog d)
		{
			var parts = new List<string> { d.Title != null && d.Message != null ? d.Title + ": " + d.Message : d.Title ?? d.Message };
			if (d.Message == null && d.Items != null)
				parts.Add("(" + string.Join(" | ", d.Items) + ")");
			parts.AddRange(Tree(d.ContentView).Select(v =>
				v is Button b ? "[" + b.Text + "]" :
				v is TextView t ? t.Text :
				v is DatePicker p ? "<" + new DateTime(p.Year, p.Month + 1, p.DayOfMonth).ToString("yyyy-MM-dd") + ">" : null));
			parts.AddRange(d.Buttons.Values.Select(b => "[" + b.Text + "]"));
			return string.Join(" ", parts.Where(p => !string.IsNullOrEmpty(p))).Replace('\n', ' ');
		}

		static IEnumerable<View> Tree(View view)
		{
			if (view == null)
				yield break;
			yield return view;
			if (view is ViewGroup group)
				for (var i = 0; i < group.ChildCount; i++)
					foreach (var child in Tree(group.GetChildAt(i)))
						yield return child;
		}
	}
}
