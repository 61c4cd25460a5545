// Stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: shows the Forms application's main page as the activity's content and prints it.
using System;
using System.Text;
using Android.OS;
using AView = Android.Views.View;
using XApplication = Xamarin.Forms.Application;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		XApplication application;
		internal AView Content;

		public static int TabLayoutResource { get; set; }

		public static int ToolbarResource { get; set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		protected void LoadApplication(XApplication application)
		{
			XApplication.Current = application;
			this.application = application;
			application.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == nameof(XApplication.MainPage))
					ShowMainPage();
			};
			ShowMainPage();
		}

		void ShowMainPage()
		{
			var page = application.MainPage;
			Content = page == null ? null : Platform.CreateRenderer(page, this)?.View;
			var screen = new StringBuilder();
			if (page != null)
				Outline(page, 0, screen);
			global::Shadows.ShadowScreen.Latest = screen.ToString();
			Console.Write(screen);
		}

		/// <summary>One line per element: its type, then a page's title, a label's text or a web view's URL; pages and layouts list their children indented.</summary>
		static void Outline(VisualElement element, int depth, StringBuilder screen)
		{
			screen.Append("[screen] ").Append(' ', depth * 2).Append(element.GetType().Name);
			var text = element is Page page ? page.Title : (element as Label)?.Text;
			if (!string.IsNullOrEmpty(text))
				screen.Append(" \"").Append(text).Append('"');
			if (element is WebView web && web.Source is UrlWebViewSource url)
				screen.Append(' ').Append(url.Url);
			screen.AppendLine();
			if (element is Page || element is Layout)
				foreach (var child in ((IElementController)element).LogicalChildren)
					if (child is VisualElement visual)
						Outline(visual, depth + 1, screen);
		}
	}
}
