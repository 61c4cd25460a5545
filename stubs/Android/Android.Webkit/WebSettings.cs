// Stand-in for android.webkit.WebSettings: plain settings.
namespace Android.Webkit
{
	/// <summary>
	/// The setters here only store their values, which all start false, and nothing in page loading
	/// reads them, unlike Android.
	/// </summary>
	public abstract class WebSettings : Java.Lang.Object
	{
		internal bool SupportMultipleWindows, AppCacheEnabled, GeolocationEnabled;

		internal WebSettings()
		{
		}

		public virtual bool JavaScriptEnabled { get; set; }

		public virtual bool AllowUniversalAccessFromFileURLs { get; set; }

		public virtual bool AllowFileAccessFromFileURLs { get; set; }

		public virtual bool UseWideViewPort { get; set; }

		public virtual bool LoadWithOverviewMode { get; set; }

		public virtual bool DomStorageEnabled { get; set; }

		public virtual bool JavaScriptCanOpenWindowsAutomatically { get; set; }

		public virtual bool DatabaseEnabled { get; set; }

		public virtual bool AllowFileAccess { get; set; }

		public virtual void SetSupportMultipleWindows(bool support)
		{
			SupportMultipleWindows = support;
		}

		public virtual void SetAppCacheEnabled(bool flag)
		{
			AppCacheEnabled = flag;
		}

		public virtual void SetGeolocationEnabled(bool flag)
		{
			GeolocationEnabled = flag;
		}
	}

	/// <summary>The settings object a web view hands out.</summary>
	internal sealed class WebViewSettings : WebSettings
	{
	}
}
