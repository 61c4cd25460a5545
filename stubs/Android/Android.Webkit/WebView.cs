// Stand-in for android.webkit.WebView: a history list, page callbacks posted on the main looper, documents from the app's assets, no JS engine.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Widget;
using Shadows;

namespace Android.Webkit
{
	public class WebView : AbsoluteLayout
	{
		const string AssetPrefix = "file:///android_asset/";
		internal WebViewClient Client;
		internal WebChromeClient ChromeClient;
		internal readonly List<string> History = new List<string>();
		internal readonly List<string> Scripts = new List<string>();
		internal int Current = -1;
		internal string document;

		public WebView(Context context) : base(context)
		{
			ShadowWebView.Add(this);
		}

		public virtual WebSettings Settings { get; } = new WebViewSettings();

		/// <summary>20 per line of the last finished page's document.</summary>
		public virtual int ContentHeight => string.IsNullOrEmpty(document) ? 0 : document.Split('\n').Length * 20;

		internal string Url => Current < 0 ? null : History[Current];

		public virtual void SetWebViewClient(WebViewClient client)
		{
			Client = client;
		}

		public virtual void SetWebChromeClient(WebChromeClient client)
		{
			ChromeClient = client;
		}

		public virtual void EvaluateJavascript(string script, IValueCallback resultCallback)
		{
			lock (Scripts)
				Scripts.Add(script);
			if (resultCallback != null)
				ShadowLooper.Post(() => resultCallback.OnReceiveValue(new Java.Lang.String("null")));
		}

		public virtual void LoadUrl(string url)
		{
			History.RemoveRange(Current + 1, History.Count - Current - 1);
			History.Add(url);
			Current++;
			Load();
		}

		/// <summary>Loads a data URL of the data: base64 when the encoding says so, else URL text (its '#' starts the fragment, %xx escapes).</summary>
		public virtual void LoadData(string data, string mimeType, string encoding)
		{
			LoadUrl("data:" + mimeType + (encoding == "base64" ? ";base64" : "") + "," + data);
		}

		public virtual bool CanGoBack()
		{
			return Current > 0;
		}

		public virtual void GoBack()
		{
			if (CanGoBack())
			{
				Current--;
				Load();
			}
		}

		public virtual void Reload()
		{
			if (Current >= 0)
				Load();
		}

		/// <summary>Loads the current entry: OnPageStarted, then (posted after it) the document and OnPageFinished.</summary>
		void Load()
		{
			var url = Url;
			Console.WriteLine("[webview] load " + url.Replace('\n', ' '));
			ShadowLooper.Post(() =>
			{
				Client?.OnPageStarted(this, url, null);
				ShadowLooper.Post(() =>
				{
					document = Document(url);
					Client?.OnPageFinished(this, url);
				});
			});
		}

		static string Document(string url)
		{
			if (url.StartsWith("data:", StringComparison.Ordinal))
			{
				var data = url.Substring(url.IndexOf(',') + 1);
				return url.Substring(0, url.IndexOf(',')).EndsWith(";base64", StringComparison.Ordinal)
					? System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(data))
					: System.Uri.UnescapeDataString(data.Split('#')[0]);
			}
			if (!url.StartsWith(AssetPrefix, StringComparison.Ordinal))
				return "";
			var path = System.Uri.UnescapeDataString(url.Substring(AssetPrefix.Length).Split('?', '#')[0]);
			var file = Path.Combine(ShadowApplication.AppDirectory, "Assets", path);
			if (File.Exists(file))
				return File.ReadAllText(file);
			Console.WriteLine("[webview] load error " + url);
			return "";
		}
	}
}
