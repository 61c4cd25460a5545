// Stand-in for android.widget.TextView: text and its display settings as plain state.
using Android.Content;
using Android.Graphics;
using Android.Text.Util;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		internal ComplexUnitType TextSizeUnit;
		internal float TextSize;
		internal Color TextColor;
		internal bool SingleLine;
		internal int Lines = -1;
		internal int AutoSizeTextType;

		public TextView(Context context) : base(context)
		{
		}

		public virtual string Text { get; set; }

		public virtual MatchOptions AutoLinkMask { get; set; }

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
			TextSizeUnit = unit;
			TextSize = size;
		}

		public virtual void SetTextColor(Color color)
		{
			TextColor = color;
		}

		public virtual void SetSingleLine(bool singleLine)
		{
			SingleLine = singleLine;
		}

		public virtual void SetLines(int lines)
		{
			Lines = lines;
		}

		/// <summary>The text of a framework string resource id (the only ones the app sets by id).</summary>
		internal static string FrameworkText(int resid)
		{
			return resid == Android.Resource.String.Ok ? "OK" : resid == Android.Resource.String.Cancel ? "Cancel" : resid.ToString();
		}
	}
}
