// Stand-in for androidx.core.widget.TextViewCompat.
using Android.Widget;

namespace AndroidX.Core.Widget
{
	public sealed class TextViewCompat : Java.Lang.Object
	{
		public const int AutoSizeTextTypeUniform = 1;

		TextViewCompat()
		{
		}

		/// <summary>
		/// This only stores the type, unlike Android, which also sets default size bounds.
		/// </summary>
		public static void SetAutoSizeTextTypeWithDefaults(TextView textView, int autoSizeTextType)
		{
			textView.AutoSizeTextType = autoSizeTextType;
		}

		/// <summary>0 none, 1 uniform.</summary>
		public static int GetAutoSizeTextType(TextView textView)
		{
			return textView.AutoSizeTextType;
		}
	}
}
