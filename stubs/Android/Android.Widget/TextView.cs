// Stand-in for android.widget.TextView: text and its display settings as plain state, read through Android's getters.
using Android.Content;
using Android.Graphics;
using Android.Text.Util;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		internal int AutoSizeTextType;
		Color textColor;

		public TextView(Context context) : base(context)
		{
		}

		public virtual string Text { get; set; }

		public virtual MatchOptions AutoLinkMask { get; set; }

		/// <summary>In pixels: a dip is Density of them.</summary>
		public virtual float TextSize { get; private set; }

		public virtual int CurrentTextColor => textColor;

		public virtual bool IsSingleLine { get; private set; }

		public virtual int MinLines { get; private set; }

		public virtual int MaxLines { get; private set; } = int.MaxValue;

		public void SetText(int resid)
		{
			Text = FrameworkText(resid);
		}

		public void SetText(char[] text, int start, int len)
		{
			Text = new string(text, start, len);
		}

		public virtual void SetTextSize(ComplexUnitType unit, float size)
		{
			TextSize = unit == ComplexUnitType.Dip ? size * Context.Resources.DisplayMetrics.Density : size;
		}

		public virtual void SetTextColor(Color color)
		{
			textColor = color;
		}

		/// <summary>Single line shows one line; turning it off lifts the line limit.</summary>
		public virtual void SetSingleLine(bool singleLine)
		{
			IsSingleLine = singleLine;
			if (singleLine)
				SetLines(1);
			else
				MaxLines = int.MaxValue;
		}

		public virtual void SetLines(int lines)
		{
			MinLines = MaxLines = lines;
		}

		/// <summary>The text of a framework string resource id (the only ones the app sets by id).</summary>
		internal static string FrameworkText(int resid)
		{
			return resid == Android.Resource.String.Ok ? "OK" : resid == Android.Resource.String.Cancel ? "Cancel" : resid.ToString();
		}
	}
}
