/*
 * Renders a BrowserView on Android as a FrameLayout holding one WebView. OnElementChanged wires
 * the element's delegate properties (reload, go home, set home, go back, JavaScript evaluation,
 * location flag) to private handlers. For the old element it clears those delegates and stops the
 * polling loop that SourceUpdateTask started. ResetNativeControl builds the native control on the
 * main thread, then a chain of WaitUntilNotNull callbacks goes from the control to its first-child
 * WebView to homeURL before loading the home page. Most handlers run through TryActionOrLogFailure
 * or TryFunctionOrLogFailure, so an exception is logged through the Log extension and, for
 * queries, replaced by a default.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Webkit;
using Android.Net.Http;
using Android.App;
using DRABEZA.Mobile.UI.BrowserView;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using DRABEZA.Mobile.UI.Impl.Android.BrowserView;
using DRABEZA.Mobile.Extensions.Common;
using static DRABEZA.Mobile.Extensions.Common.Extensions;
using Java.Nio.Charset;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Xamarin.Essentials;
using Android.Graphics;
using Java.Net;
using FrameLayout = Android.Widget.FrameLayout;
using WebView = Android.Webkit.WebView;
using static DRABEZA.Mobile.Data.Common.Constants;
using DRABEZA.Mobile.Services.Common;
using DRABEZA.Mobile.Services.NativeBridge;
using Uri = Android.Net.Uri;
using DRABEZA.Mobile.Data.Common;
using IWebResourceRequest = Android.Webkit.IWebResourceRequest;

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
	/// <summary>
	/// Also implements ILogger, so it can be handed to WebChromeClientForLocation, which sends
	/// caught exceptions to Log.
	/// </summary>
	public class AndroidBrowersViewWebviewSubrenderer : BaseSubrenderer,ILogger
	{
		/// <summary>
		/// Cleared at the start of each polling pass and set again at its end; StopSourceUpdate
		/// spins on it. It starts true, so a stop before any loop has run returns at once.
		/// </summary>
		private bool done = true;
        /// <summary>
        /// Cleared by StopSourceUpdate to end the loop and to abort a pass that is waiting for its
        /// main-thread dispatch.
        /// </summary>
        private bool updating = false;
        /// <summary>
        /// Value returned by the location getter; it is only written inside the location action
        /// manager's callback.
        /// </summary>
        private bool geoloc = false;
        /// <summary>
        /// Set by OnWebViewReadySafe. The reload, back and load-data handlers dereference it, so a
        /// call made before then throws NullReferenceException, which the Try wrappers log.
        /// </summary>
        private WebView webView = null;
        /// <summary>
        /// Written by SetHomeAction. The home-loading chain and view-in-browser read it through
        /// WaitUntilNotNull.
        /// </summary>
        private string homeURL = null;
		public AndroidBrowersViewWebviewSubrenderer(Context context,IParentRenderer pRender ): base(context,pRender)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<DRABEZA.Mobile.UI.BrowserView.BrowserView> e)
        {
            base.OnElementChanged(e);

            // The old element is detached first. Stopping blocks until the current pass ends, and
            // nulling the delegates keeps the old element from calling into this renderer.
            if (e.OldElement != null)
            {
				StopSourceUpdate();
				var handle = e.OldElement;
				handle.ReloadEvent = null;
				handle.GoHomeEvent = null;
				handle.ViewInBrowserEvent = null;
				handle.SetHomeEvent = null;
				handle.GoBackEvent = null;
				handle.CanGoBackTest = null;
				handle.SetHomeUsingDataEvent = null;
				handle.EvaluateJavascriptInBackground = null;
				handle.IsUserLocationEnabledGetter = null;
				handle.IsUserLocationEnabledSetter = null;
			}

            if (e.NewElement != null)
			{
				var bview = e.NewElement;
				// The polling loop starts before the native control exists. Until then, the lookup
				// of child 0 yields null and the source is loaded by a later pass.
				SourceUpdateTask(bview);

				bview.ReloadEvent = ReloadAction;
				bview.GoHomeEvent = GoHomeAction;
				bview.ViewInBrowserEvent = ViewInBrowserAction;
				bview.SetHomeEvent = SetHomeAction;
				bview.GoBackEvent = GoBackAction;
				bview.CanGoBackTest = CanGoBackTest;
				bview.SetHomeUsingDataEvent = SetHomeUsingTextContentAction;
				bview.EvaluateJavascriptInBackground = EvaluateJSBackgroundAndroid;
				bview.IsUserLocationEnabledGetter = IsUserLocationEnabledGetterForAndroid;
				bview.IsUserLocationEnabledSetter = IsUserLocationEnabledSetterForAndroid;

				// Builds a fresh native control on the main thread for the new element.
				ResetNativeControl();
			}
		}

		/// <summary>
		/// This is called on the calling thread and sleeps in 100 ms steps. A pass in progress stops
		/// waiting for its main-thread dispatch, which then loads nothing for a replaced element.
		/// </summary>
		private void StopSourceUpdate()
		{
			updating = false;
			// done is only cleared inside a running pass, so this returns once that pass reaches
			// its end, or immediately if no pass is in progress.
			while (!done)
			{
				Thread.Sleep(100);
			}
		}
		/// <summary>
		/// This polls bview.Source every 100 ms on a pool thread while bview is the rendered element.
		/// Each time the reference changes, a UrlWebViewSource is loaded on the main thread, once the
		/// WebView exists. Other source kinds are still recorded as current but are not loaded.
		/// </summary>
		private void SourceUpdateTask(DRABEZA.Mobile.UI.BrowserView.BrowserView bview)
		{
			// Set before Task.Run so the loop condition already holds when the pool thread first
			// checks it.
			updating = true;
			Task.Run(() =>
			{
				WebViewSource source = null;
				WebViewSource curr = null;
				// BrowserView == bview also ends the loop once the renderer moves to another
				// element, even without a stop.
				while (updating && BrowserView == bview)
				{
					done = false;
					source = bview.Source;
					// This is a reference comparison. Assigning a new source object with the same
					// URL triggers another load, while mutating the same object does not.
					if (curr != source)
					{
						source = bview.Source;
						// Signalled by the main-thread callback once it finishes, whether or not
						// anything was loaded.
						var ev = new AutoResetEvent(false);
						Device.BeginInvokeOnMainThread(() =>
						{
							try
							{
								UrlWebViewSource srcspec = source as UrlWebViewSource;
								if (srcspec != null && BrowserView == bview)
								{
									// The WebView is child 0 of the FrameLayout built by
									// CreateNativeViewCore.
									var web = (Control as ViewGroup)?.GetChildAt(0) as WebView;
									// Without a WebView yet nothing loads, so the next pass tries again.
									if (web == null)
										source = curr;
									web?.LoadUrl(srcspec.Url);
								}
							}
							catch (Exception e)
							{

							}
							// Placed after the try/catch so the pool thread is released even when
							// LoadUrl throws.
							ev.Set();
						});
						// Waiting here means the next pass never compares against a source whose
						// load has not been dispatched yet. A stop ends the wait, as the thread
						// stopping may be the main thread itself.
						while (!ev.WaitOne(100) && updating) { }
						// The callback captures source as a variable, so its reset to curr is
						// visible here. For example, with no WebView yet curr stays null, and the
						// next pass sees a difference and retries the load.
						curr = source;
						source = null;
					}
					done = true;
					// The 100 ms pause between passes bounds how quickly a new Source is noticed.
					Thread.Sleep(100);
				}
			});
		}

		private void IsUserLocationEnabledSetterForAndroid(bool obj)
		{

			// Permission handling is delegated to the location action manager. geoloc changes only
			// when its callback runs, so the getter can return the old value until then.
			Inject.Inject.Services.Service<DRABEZA.Mobile.Services.Location.ILocationActionManager>()
				.PerformLocationAction(this.ToView(), granted =>
				{
					geoloc = obj;
				});

		}

		/// <summary>
		/// Walks services, bridge factory, native bridge, log generator and log in turn. It stops
		/// at the first null, so a missing link skips logging instead of raising
		/// NullReferenceException.
		/// </summary>
		public void Log<T>(T e)
		{
			DRABEZA.Mobile.Inject.Inject services = Inject.Inject.Services;
			if (services != null)
			{
				INativeBridgeFactory bridgeFactory = services.Service<INativeBridgeFactory>();
				if (bridgeFactory != null)
				{
					INativeBridge nativeBridge =  bridgeFactory.NativeBridge;
					if (nativeBridge != null)
					{
						ILogGenerator logFactory = nativeBridge.LogGenerator;
						if (logFactory != null)
						{
							ILog log = logFactory.makeAppropriateLog();
							if(log != null)
							{
								log.Log(e);
							}
						}
					}
				}
			}
		}
		private bool IsUserLocationEnabledGetterForAndroid()
		{
			return geoloc;
		}

		/// <summary>
		/// Yields first, so the caller gets control back before any polling. It then polls every
		/// 100 ms, with no time limit, until child 0 is a WebView. It runs the script on the main
		/// thread and waits on a pool thread for the callback's value, which may be null.
		/// </summary>
		private async Task<string> EvaluateJSBackgroundAndroid(string arg)
		{

			await Task.Yield();

			WebView webView_ = null;

			while (webView_ == null)
			{
				webView_ = (Control as ViewGroup)?.GetChildAt(0) as WebView;
				if (webView_ == null)
				{
					await Task.Delay(100).ConfigureAwait(false);
				}
			}

			string output = null;
			ManualResetEventSlim reset = new ManualResetEventSlim(false);
			// WebView calls belong on the main thread. The callback fills output and then releases
			// reset.
			Device.BeginInvokeOnMainThread(() =>
			{
				EvaluateJSWebWithReset(webView_, arg, reset, (newValue) =>
				   {
                       output = newValue;
				   });
			});
            
            // The blocking Wait runs on a pool thread, so the awaiting caller is not blocked.
            // output is read only after reset is set, which happens after the setter ran.
            await Task.Run(() =>
            {
                reset.Wait();
            }).ConfigureAwait(false);

			return output;

		}
        private void EvaluateJSWebWithReset(WebView web,string script, ManualResetEventSlim reset, Action<string> jsOutputValueSetter)
        {
			web.EvaluateJavascript(script, new JSAndroidEvalCallback(reset, jsOutputValueSetter));
        }

        /// <summary>
        /// Bridges the WebView's Java value callback to a .NET setter. It stores the output before
        /// setting reset, so the waiter always sees the value.
        /// </summary>
        private class JSAndroidEvalCallback : Java.Lang.Object, IValueCallback
        {
            private Action<string> outputSetter;
            private ManualResetEventSlim reset;
            public JSAndroidEvalCallback(ManualResetEventSlim reset, Action<string> outputSetter)
            {
                this.outputSetter = outputSetter;
                this.reset = reset;
            }
            public void OnReceiveValue(Java.Lang.Object value)
            {
                // ToString turns the Java object into a .NET string, and a null value stays null.
                outputSetter.Invoke(value?.ToString());
                reset.Set();
            }
        }

        /// <summary>
        /// Replaces the native control on the main thread, then starts the ready chain:
        /// OnControlReady, then OnWebViewReady, then HomeURLSet.
        /// </summary>
        private void ResetNativeControl()
        {
			Device.BeginInvokeOnMainThread(() => {

				var loadAndSetControl = CreateNativeViewCore();
				SetNativeControl(loadAndSetControl);
				
				WaitUntilNotNull(this, () => Control, OnControlReady);
			});
		}
        /// <summary>
        /// Virtual so subclasses can swap clients. They must keep the WebView as child 0, because
        /// every lookup in this class uses GetChildAt(0).
        /// </summary>
        protected virtual FrameLayout CreateNativeViewCore()
        {
			FrameLayout frameLayout = new FrameLayout(Context);
			WebView webView = new WebView(Context);
			frameLayout.AddView(webView);

			// JavaScript and DOM storage are on. Pages loaded from file URLs may not read other
			// files or other origins.
			webView.Settings.JavaScriptEnabled = true;
			webView.Settings.AllowUniversalAccessFromFileURLs = false;
			webView.Settings.AllowFileAccessFromFileURLs = false;
			// The wide viewport plus overview mode lays the page out at its own viewport width and
			// zooms out to fit the screen.
			webView.Settings.UseWideViewPort = true;
			webView.Settings.LoadWithOverviewMode = true;
			webView.Settings.DomStorageEnabled = true;
			// LoadingStatusClient reports page start and finish to the element and intercepts
			// navigations. The chrome client handles geolocation prompts.
			webView.SetWebViewClient(new LoadingStatusClient(this));
			webView.SetWebChromeClient(new WebChromeClientForLocation(webView, this));

			return frameLayout;
		}

		/// <summary>
		/// The getter returns null while the layout has no child, and child 0 as a WebView
		/// otherwise. OnWebViewReady is the callback.
		/// </summary>
		private void OnControlReadySafe(FrameLayout attachControl)
        {
			WaitUntilNotNull(this,()=> 
			{ 
				if(attachControl.ChildCount>0)
				{ 
					return attachControl.GetChildAt(0) as WebView; 
				} 
				return null;
			},OnWebViewReady);
		}
		/// <summary>
		/// The WebView is stored before waiting for homeURL, so reload, back and load-data work
		/// even if no home URL is ever set.
		/// </summary>
		private void OnWebViewReadySafe(WebView element)
		{
			webView = element;
			WaitUntilNotNull(this,()=>homeURL,HomeURLSet);
		}

		/// <summary>
		/// WebView calls belong on the main thread, so the load is posted there. It uses the
		/// webView field that OnWebViewReadySafe assigned just before.
		/// </summary>
		private void HomeURLSet(string element)
		{
			Device.BeginInvokeOnMainThread(()=> webView.LoadUrl(element));
		}

		/// <summary>
		/// Returns failureDefault() instead of propagating. For example, CanGoBackTest called
		/// before webView is set logs the NullReferenceException and returns false.
		/// </summary>
		private T TryFunctionOrLogFailure<T>(Func<T> failableFunction, Func<T> failureDefault)
        {

			try
			{
				return failableFunction();
			}
			catch (Exception e)
			{
				e.Log();
				return failureDefault();
			}
		}

		private void TryActionOrLogFailure(Action failableAction)
		{
			try
			{
				failableAction();
			}
			catch (Exception e)
			{
				e.Log();
			}
		}

		private void OnWebViewReady(WebView element)
        {
			TryActionOrLogFailure(() => OnWebViewReadySafe(element));
		}
		private void OnControlReady(FrameLayout attachedControl)
        {
			TryActionOrLogFailure(() => OnControlReadySafe(attachedControl));
		}


		/// <summary>
		/// Replaces the shown page but leaves homeURL alone, so GoHome still returns to the URL
		/// page.
		/// </summary>
		private void SetHomeUsingTextContentAction(string obj)
		{
			TryActionOrLogFailure(() => SetHomeUsingTextContentActionUnsafe(obj));
		}

		private void SetHomeUsingTextContentActionUnsafe(string obj)
		{
			// Base64, so characters such as '#' and '%' are not read as URL syntax.
			webView.LoadData(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(obj)),"text/html; charset=utf-8","base64");
		}

		private bool CanGoBackTest()
		{
			return TryFunctionOrLogFailure(CanGoBackTestUnsafe, () => false);
		}

		private bool CanGoBackTestUnsafe()
        {
			return webView.CanGoBack();
		}

		private void GoBackAction()
		{
			TryActionOrLogFailure(GoBackActionUnsafe);
		}

		private void GoBackActionUnsafe()
		{
			webView.GoBack();
		}

		private void SetHomeAction(string obj)
		{
			TryActionOrLogFailure(() => SetHomeActionUnsafe(obj));
		}

		/// <summary>
		/// Only stores the URL. Loading happens through the ready chain built by
		/// ResetNativeControl, which reads homeURL via WaitUntilNotNull.
		/// </summary>
		private void SetHomeActionUnsafe(string obj)
		{
			homeURL = obj;
		}

		private void ViewInBrowserAction()
		{
			TryActionOrLogFailure(ViewInBrowserActionUnsafe);
		}

		private void ViewInBrowserActionUnsafe()
		{
			// Hands homeURL through WaitUntilNotNull, so the external app gets the home URL rather
			// than the page currently shown.
			WaitUntilNotNull(this, () => homeURL, ViewInBrowserActionUnsafeHomeURL);
		}

		private void ViewInBrowserActionUnsafeHomeURL(string element)
		{
			// An implicit VIEW intent lets the system pick an app for the URL.
			var intent = new Intent();
			intent.SetAction("android.intent.action.VIEW");
			intent.SetData(global::Android.Net.Uri.Parse(element));
			Context.StartActivity(intent);
		}

		private void GoHomeAction()
		{
			TryActionOrLogFailure(GoHomeActionUnsafe);
		}

		/// <summary>
		/// Going home rebuilds the whole native control instead of navigating, so back history is
		/// lost.
		/// </summary>
		private void GoHomeActionUnsafe()
		{
			ResetNativeControl();
		}

		private void ReloadAction()
		{
			TryActionOrLogFailure(ReloadActionUnsafe);
		}

		private void ReloadActionUnsafe()
        {
			webView.Reload();
		}

		/// <summary>
		/// Forwards page start and finish to the element as PostLoading and PostLoaded, and decides
		/// for each navigation whether the WebView follows it.
		/// </summary>
		public class LoadingStatusClient : WebViewClient
		{
			private AndroidBrowersViewWebviewSubrenderer androidBrowersViewWebviewSubrenderer;
			/// <summary>
			/// Resolved on first use, so the injector is only asked when a non-login navigation
			/// needs checking.
			/// </summary>
			Lazy<IURLTranslater> _translater = new Lazy<IURLTranslater>(()=>Inject.Inject.Services.Service<IURLTranslater>());
			Lazy<ILog> _log = new Lazy<ILog>(()=>Inject.Inject.Services.Service<INativeBridgeFactory>().NativeBridge.LogGenerator.makeAppropriateLog());

			public LoadingStatusClient(AndroidBrowersViewWebviewSubrenderer androidBrowersViewWebviewSubrenderer)
			{
				this.androidBrowersViewWebviewSubrenderer = androidBrowersViewWebviewSubrenderer;
			}

			public override void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
			{
				// Keeps the default WebViewClient handling, which cancels the load.
				base.OnReceivedSslError(view, handler, error);
			}

			public override void OnPageFinished(WebView view, string url)
			{
				base.OnPageFinished(view, url);
				// BrowserView can be null once the element is detached, hence the
				// null-conditional.
				androidBrowersViewWebviewSubrenderer.BrowserView?.PostLoaded();
			}

			public override void OnPageStarted(WebView view, string url, Bitmap favicon)
			{
				base.OnPageStarted(view, url, favicon);
				androidBrowersViewWebviewSubrenderer.BrowserView?.PostLoading();
			}

			public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
			{
				// The request overload delegates to the string overload, so both reach the same
				// async decision.
				return ShouldOverrideUrlLoading(view, request.Url.ToString());
			}

			private IURLTranslater URLTranslater { get => _translater.Value; }

			private async Task<bool> IsAuthUrlAsync(string url)
			{
				// Ordinal-style prefix match under the invariant culture: any URL starting with
				// the login prefix stays in the WebView.
				return url.StartsWith(await Constants.Async.GetDrabezaLoginUrlPrefixAsync().ConfigureAwait(false),StringComparison.InvariantCulture);
			}
			/// <summary>
			/// Returns false, letting the WebView load, for login URLs and for URLs the translater
			/// leaves alone. For translated URLs it cancels the original and loads the reader URL
			/// with the original appended.
			/// </summary>
			private async Task<bool> ShouldOverrideUrlLoadingAsync(WebView view, string url)
			{
				bool isAuth = await IsAuthUrlAsync(url);

				if (isAuth)
				{
					return false;
				}
				else
				{
					if(URLTranslater.ShouldTranslateURL(new System.Uri(url)))
					{
						var urlcode = URLEncoder.Encode(url, StandardCharsets.Utf8.ToString());
						var gdriveUrl = await Constants.Async.GetGoogleDrivePDFReaderURLAsync().ConfigureAwait(false);
						// Posted to the main thread because, after ConfigureAwait(false), this
						// continuation may run on a pool thread.
						Device.BeginInvokeOnMainThread(() => view.LoadUrl(gdriveUrl + urlcode));
						return true;
					}
				}
				return false;
			}

			[Obsolete]
			public override bool ShouldOverrideUrlLoading(WebView view, string url)
			{
				// Blocks the calling thread until the async decision completes.
				return ShouldOverrideUrlLoadingAsync(view, url).Result;
			}

			private ILog Log { get => _log.Value; }

			private void log(Exception exception)
			{
				Log.log(exception);
			}
		}

		/// <summary>
		/// Answers a page's geolocation prompt. If both location permissions are held it grants at
		/// once; otherwise it goes through the Android runtime-permission flow.
		/// </summary>
		public class WebChromeClientForLocation : WebChromeClient
		{
			public WebView parent;
			private ILogger Logger { get; }
			public WebChromeClientForLocation(WebView parent,ILogger logger)
			{
				Logger = logger;
				this.parent = parent;
            }

			/// <summary>
			/// Exceptions from prompt handling are caught and passed to the ILogger instead of
			/// propagating out of the chrome client.
			/// </summary>
			private void DoActionChecked(Action checkedAction)
			{
				try
				{
					checkedAction();
				}
				catch (Exception e)
				{
					Logger.Log(e);
				}
			}
			public override void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback)
			{
				DoActionChecked(() =>
				{
					OnGeolocationPermissionsShowPromptChecked(origin, callback);
				});
			}

			private void OnGeolocationPermissionsShowPromptChecked(string origin, GeolocationPermissions.ICallback callback)
			{
				// Without an Activity context nothing is requested and the callback is not
				// invoked.
				var contextActivity = parent.Context as Activity;
				if (contextActivity != null)
				{
					// Missing either permission counts as not granted.
					if (ContextCompat.CheckSelfPermission(contextActivity, global::Android.Manifest.Permission.AccessFineLocation) != Permission.Granted ||
						ContextCompat.CheckSelfPermission(contextActivity, global::Android.Manifest.Permission.AccessCoarseLocation) != Permission.Granted)
					{
						// We don't have permission so prepare the request
						if (ActivityCompat.ShouldShowRequestPermissionRationale(contextActivity, global::Android.Manifest.Permission.AccessFineLocation) ||
							ActivityCompat.ShouldShowRequestPermissionRationale(contextActivity, global::Android.Manifest.Permission.AccessCoarseLocation))
						{
							// Useful explanation is needed
							new AlertDialog.Builder(contextActivity)
								.SetMessage("Maps needs user location in order to show it on the map.")
								.SetNeutralButton(global::Android.Resource.String.Ok, new RationaleAcceptanceListener(origin, callback, contextActivity))
								.Show();
						}
						else
						{
							// Requests both permissions. The result goes to the activity's
							// permission-result handling under WEB_MAP_LOCATION_REQUESTED, and
							// callback is not invoked here.
							ActivityCompat.RequestPermissions(
								contextActivity,
								new[]
								{
									global::Android.Manifest.Permission.AccessFineLocation,
									global::Android.Manifest.Permission.AccessCoarseLocation
								},
								WEB_MAP_LOCATION_REQUESTED
							);
						}
					}
					else // Permission was already granted at some point
					{
						// The arguments are origin, allow and retain, so the grant is remembered
						// for this origin.
						callback.Invoke(origin, true, true);
					}
				}
			}
			/// <summary>
			/// Button listener for the rationale dialog. On click it requests only fine location.
			/// </summary>
			private class RationaleAcceptanceListener : Java.Lang.Object, IDialogInterfaceOnClickListener
			{
				private string origin;
				private GeolocationPermissions.ICallback callback;
				private Activity activity;

				public RationaleAcceptanceListener(string origin, GeolocationPermissions.ICallback callback, Activity activity)
				{
					this.origin = origin;
					this.callback = callback;
					this.activity = activity;
				}

				public void OnClick(IDialogInterface dialog, int which)
				{
					ActivityCompat.RequestPermissions(activity,
						new[] { global::Android.Manifest.Permission.AccessFineLocation },
						WEB_MAP_LOCATION_REQUESTED);
				}
			}
		}
	}

}
