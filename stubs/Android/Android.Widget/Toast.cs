// Stand-in for android.widget.Toast: showing prints "[toast] <text>" and keeps it for Shadows.ShadowToast.
using System;
using Android.Content;

namespace Android.Widget
{
	public class Toast : Java.Lang.Object
	{
		internal string Text;
		internal ToastLength Duration;

		internal Toast()
		{
		}

		public static Toast MakeText(Context context, string text, ToastLength duration)
		{
			return new Toast { Text = text, Duration = duration };
		}

		public virtual void Show()
		{
			Console.WriteLine("[toast] " + Text);
			Shadows.ShadowToast.Record(this);
		}
	}
}
