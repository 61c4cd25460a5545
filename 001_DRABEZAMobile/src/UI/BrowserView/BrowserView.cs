/*
 * A Xamarin.Forms view with a bindable Source and a bindable IsLoading flag. The Action and Func
 * properties start as null and stay null until a renderer assigns them, so invoking one with no
 * renderer attached throws. PostLoading and PostLoaded let the renderer report page loads.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DRABEZA.Mobile.UI.BrowserView
{
	/// <summary>
	/// A browser element. Its renderer sets the command delegates while it is attached; the page
	/// invokes them.
	/// </summary>
	public class BrowserView : View
	{
		public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(WebViewSource), typeof(BrowserView));
		/// <summary>
		/// The default is false, so a new view reports that it is not loading until PostLoading
		/// runs.
		/// </summary>
		public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(BrowserView), false);

		public WebViewSource Source
		{
			get => (WebViewSource)GetValue(SourceProperty);
			set => SetValue(SourceProperty, value);
		}

		public bool IsLoading
		{
			get => (bool)GetValue(IsLoadingProperty);
			// The CLR setter is private, but IsLoadingProperty is a public, writable
			// BindableProperty, so SetValue called on it from outside also changes the flag.
			private set => SetValue(IsLoadingProperty, value);
		}

		public Action ReloadEvent { get; set; }
		public Action GoHomeEvent { get; set; }
		public Action ViewInBrowserEvent { get; set; }
		public Action GoBackEvent { get; set; }
		public Action<string> SetHomeEvent { get; set; }
		public Action<string> SetHomeUsingDataEvent { get; set; }
		public Func<bool> CanGoBackTest { get; set; }
		public Func<string, Task<string>> EvaluateJavascriptInBackground { get; set; }
		public Func<bool> IsUserLocationEnabledGetter { get; set; }
		public Action<bool> IsUserLocationEnabledSetter { get; set; }

		public void PostLoading() => IsLoading = true;

		public void PostLoaded() => IsLoading = false;
	}
}
