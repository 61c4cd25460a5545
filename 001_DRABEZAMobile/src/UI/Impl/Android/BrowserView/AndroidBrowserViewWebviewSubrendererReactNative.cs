/*
 * Provides a second BrowserView subrenderer that wires the same element delegates as the WebView
 * subrenderer and clears them from the old element on a switch. It keeps two pieces of state:
 * homeURL, written by SetHomeAction, and geoloc, written through the location action manager's
 * callback. CanGoBackTest answers false through TryFunctionOrLogFailure, and JavaScript evaluation
 * yields once and then returns null. Handlers that can fail run inside TryActionOrLogFailure, so
 * exceptions are logged through the Log extension and not rethrown to the element.
 */
using DRABEZA.Mobile.UI.BrowserView;
using DRABEZA.Mobile.UI.Impl.Android.BrowserView;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using System;
using static DRABEZA.Mobile.Extensions.Common.Extensions;
using DRABEZA.Mobile.Services.Common;
using DRABEZA.Mobile.Data.Common;
using Android.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using static DRABEZA.Mobile.Data.Common.Constants;
using System.Threading.Tasks;

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
	/// <summary>
	/// Unlike the WebView subrenderer, it runs no source polling loop, so an element change only
	/// swaps the delegates.
	/// </summary>
	public class AndroidBrowserViewWebviewSubrendererReactNative : BaseSubrenderer
    {
		private bool geoloc = false;
		private string homeURL = null;
		public AndroidBrowserViewWebviewSubrendererReactNative(Context context,IParentRenderer pRender) : base(context,pRender)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<DRABEZA.Mobile.UI.BrowserView.BrowserView> e)
		{
            base.OnElementChanged(e);

            // Clearing the old element's delegates keeps it from calling into this renderer after
            // the switch.
            if (e.OldElement != null)
            {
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

                ResetNativeControl();
            }
		}

		private void ReloadAction()
		{
			TryActionOrLogFailure(ReloadActionUnsafe);
		}

		private void ReloadActionUnsafe()
		{
		}

		private void GoHomeAction()
		{
			TryActionOrLogFailure(GoHomeActionUnsafe);
		}

		private void GoHomeActionUnsafe()
		{
			ResetNativeControl();
		}

		private void ViewInBrowserAction()
		{
			TryActionOrLogFailure(ViewInBrowserActionUnsafe);
		}

		private void ViewInBrowserActionUnsafe()
		{
		}
		/// <summary>
		/// Opens the given URL through an implicit VIEW intent, letting the system pick the app.
		/// </summary>
		private void ViewInBrowserActionUnsafeHomeURL(string element)
		{
			var intent = new Intent();
			intent.SetAction("android.intent.action.VIEW");
			intent.SetData(global::Android.Net.Uri.Parse(element));
			Context.StartActivity(intent);
		}
		private void SetHomeAction(string obj)
		{
			TryActionOrLogFailure(() => SetHomeActionUnsafe(obj));
		}

		/// <summary>
		/// Stores the URL and then goes home immediately, whereas the WebView subrenderer only
		/// stores it.
		/// </summary>
		private void SetHomeActionUnsafe(string obj)
		{
			homeURL = obj;
			GoHomeActionUnsafe();
		}

		
		private void SetHomeUsingTextContentAction(string obj)
		{
			TryActionOrLogFailure(() => SetHomeUsingTextContentActionUnsafe(obj));
		}

		/// <summary>
		/// Exceptions are passed to the Log extension and not rethrown, so the calling delegate
		/// returns normally.
		/// </summary>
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

		private void SetHomeUsingTextContentActionUnsafe(string obj)
		{
		}

		private bool CanGoBackTest()
		{
			return TryFunctionOrLogFailure(CanGoBackTestUnsafe, () => false);
		}

		private bool CanGoBackTestUnsafe()
		{
			return false;
		}
		
		/// <summary>
		/// Returns the failureDefault() value when the function throws. With CanGoBackTestUnsafe
		/// returning false, both paths give false.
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

		/// <summary>
		/// Yields so the returned task completes asynchronously, then returns null as the script
		/// result.
		/// </summary>
		private async Task<string> EvaluateJSBackgroundAndroid(string arg)
		{

			await Task.Yield();
			return null;
		}
		private void ResetNativeControl()
		{
		}

		private void GoBackAction()
		{
			TryActionOrLogFailure(GoBackActionUnsafe);
		}

		private void GoBackActionUnsafe()
		{
		}

		private bool IsUserLocationEnabledGetterForAndroid()
		{
			return geoloc;
		}

		/// <summary>
		/// geoloc takes the requested value once the location action manager runs the callback, and
		/// the getter returns the previous value until then.
		/// </summary>
		private void IsUserLocationEnabledSetterForAndroid(bool obj)
		{

			Inject.Inject.Services.Service<DRABEZA.Mobile.Services.Location.ILocationActionManager>()
				.PerformLocationAction(this.ToView(), granted =>
				{
					geoloc = obj;
				});

		}
	}
}
