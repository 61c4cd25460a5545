// Stand-in for the LabelHtml plugin's Android renderer (initialising it only remembers the call).
using Android.Content;
using Xamarin.Forms.Platform.Android;

namespace LabelHtml.Forms.Plugin.Droid
{
	public class HtmlLabelRenderer : LabelRenderer
	{
		internal static bool IsInitialized;

		internal HtmlLabelRenderer(Context context) : base(context)
		{
		}

		public static void Initialize()
		{
			IsInitialized = true;
		}
	}
}
