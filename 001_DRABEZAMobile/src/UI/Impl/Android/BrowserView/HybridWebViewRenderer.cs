/*
 * Android renderer for HybridWebView. It configures the native WebView for JavaScript, storage,
 * file URLs and geolocation, and installs a chrome client that handles geolocation permission
 * prompts. It subscribes to the element's GoHomeEvent, which rewinds history to its start, and
 * unsubscribes when the element is replaced or the renderer is disposed. The chrome client reaches
 * the WebView through a delegate and walks the context chain up to the hosting Activity to check
 * and request the fine and coarse location permissions. Nested listener classes receive the
 * outcome of a location-settings check.
 */
using Android.Content;
using Android.Runtime;
using Android.Webkit;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using System;
using DRABEZA.Mobile.UI.BrowserView;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using WebView = Android.Webkit.WebView;
using XLocation = Xamarin.Forms.Maps.Position;
using XWebView = Xamarin.Forms.WebView;
[assembly: Xamarin.Forms.ExportRenderer(typeof(HybridWebView), typeof(DRABEZA.Mobile.UI.Impl.Android.BrowserView.HybridWebViewRenderer))]

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
    public class HybridWebViewRenderer : WebViewRenderer
    {
        public HybridWebViewRenderer(Context context) : base(context)
        {
            _context = context;
        }

        Context _context;

        const string JavascriptFunction = "function invokeCSharpAction(data){jsBridge.invokeAction(data);}";

        WMWebChromeClient NewChromeClient
        {
            // Each read builds a new client. Its delegate reads Control when it is called, so the
            // client always works with the renderer's current native WebView rather than one
            // captured when the client was made.
            get => new WMWebChromeClient(webViewHandle: () => Control);
        }

        WMWebChromeClient chromeClient;
        WMWebChromeClient ChromeClient
        {
            get
            {
                // The first client built is cached, so every element change installs the same
                // instance.
                return chromeClient = chromeClient ?? NewChromeClient;
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<XWebView> e)
        {
            base.OnElementChanged(e);

            // The old element is unhooked before the new one is hooked, so a replaced element no
            // longer drives navigation in this renderer.
            if (e.OldElement != null)
            {
                if (e.OldElement is HybridWebView hyold)
                    hyold.GoHomeEvent -= Hynew_GoHomeEvent;
            }

            if (e.NewElement != null)
            {
                if (e.NewElement is HybridWebView hynew)
                    hynew.GoHomeEvent += Hynew_GoHomeEvent;


                // These settings apply whenever there is a new element, even one that is not a
                // HybridWebView.
                Control.Settings.JavaScriptEnabled = true;
                Control.Settings.DomStorageEnabled = true;
                Control.Settings.JavaScriptCanOpenWindowsAutomatically = true;
                Control.Settings.SetSupportMultipleWindows(false);

                // File pages may read other file URLs, but universal access stays off, so their
                // scripts cannot read content from other origins.
                Control.Settings.AllowFileAccessFromFileURLs = true;
                Control.Settings.AllowUniversalAccessFromFileURLs = false;
                Control.Settings.SetAppCacheEnabled(true);
                Control.Settings.DatabaseEnabled = true;
                // Geolocation requests from pages are routed to OnGeolocationPermissionsShowPrompt
                // on the chrome client installed on the next line.
                Control.Settings.SetGeolocationEnabled(true);
                Control.SetWebChromeClient(ChromeClient);
            }
        }

        private void Hynew_GoHomeEvent()
        {
            // GoBack is called until the element reports it can no longer go back, which leaves it
            // on the first history entry. For example, with two earlier pages it calls GoBack
            // twice.
            while (Element.CanGoBack)
            {
                Element.GoBack();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unhooked here too, so an element that outlives the renderer does not reach it.
            if (disposing && Element is HybridWebView hybrid)
                hybrid.GoHomeEvent -= Hynew_GoHomeEvent;
            base.Dispose(disposing);
        }


        class WMWebChromeClient : FormsWebChromeClient
        {
            /// <summary>
            /// A delegate is stored instead of a WebView, so the client follows the renderer's
            /// Control even if that control changes.
            /// </summary>
            Func<WebView> webViewHandle;

            WebView WebView
            {
                get => webViewHandle.Invoke();
            }


            public WMWebChromeClient(Func<WebView> webViewHandle)
            {
                this.webViewHandle = webViewHandle;
            }

            global::Android.App.Activity Activity
            {
                get
                {
                    // The loop follows BaseContext through each ContextWrapper until it finds an
                    // Activity. For example, a theme wrapper around an Activity takes one step. It
                    // returns null if it reaches a context that is not a wrapper.
                    var context = Context;
                    while (context is ContextWrapper)
                    {
                        if (context is global::Android.App.Activity)
                            return (global::Android.App.Activity)context;
                        context = ((ContextWrapper)context).BaseContext;
                    }
                    return null;
                }
            }

            /// <summary>
            /// Reading Context from a disposed bound WebView throws ObjectDisposedException. That
            /// case is turned into null so callers return early. The immediately invoked lambda
            /// lets the try/catch live in an expression-bodied property.
            /// </summary>
            Context Context { get => new Func<Context>(() => { try { return WebView.Context; } catch (System.ObjectDisposedException) { return null; } })(); }

            public override void OnGeolocationPermissionsShowPrompt(string origin, GeolocationPermissions.ICallback callback)
            {
                var ctx = Context;
                // With no context or no Activity, the method returns without invoking the
                // callback, so the page gets no answer for this request.
                if (ctx is null)
                    return;
                var act = Activity;
                if (act is null)
                    return;

                // use context's permissions
                if (
                    ContextCompat.CheckSelfPermission(ctx, global::Android.Manifest.Permission.AccessFineLocation) != global::Android.Content.PM.Permission.Granted ||
                    ContextCompat.CheckSelfPermission(ctx, global::Android.Manifest.Permission.AccessCoarseLocation) != global::Android.Content.PM.Permission.Granted)
                {
                    // When either location permission is missing, a rationale dialog is shown
                    // first if Android asks for one, and its OK button requests both permissions.
                    // Otherwise both are requested directly, with request code 1001. In both cases
                    // the callback is not invoked here.
                    if (ActivityCompat.ShouldShowRequestPermissionRationale(act, global::Android.Manifest.Permission.AccessFineLocation) ||
                        ActivityCompat.ShouldShowRequestPermissionRationale(act, global::Android.Manifest.Permission.AccessCoarseLocation))
                    {
                        new AlertDialog.Builder(act)
                            .SetMessage("Please turn on GPS to show your location on map.")
                            .SetNeutralButton(global::Android.Resource.String.Ok, new EventHandler<DialogClickEventArgs>(
                                (obj, args) => ActivityCompat.RequestPermissions(act,
                                    new[]
                                    {
                                         global::Android.Manifest.Permission.AccessFineLocation, global::Android.Manifest.Permission.AccessCoarseLocation
                                    },
                                    1001
                                ))).Show();
                    }
                    else
                    {
                        ActivityCompat.RequestPermissions(act,
                            new[]
                            {
                                 global::Android.Manifest.Permission.AccessFineLocation, global::Android.Manifest.Permission.AccessCoarseLocation
                            },
                            1001
                        );
                    }
                }
                else
                {
                    // The callback's arguments are the origin, whether to allow, and whether the
                    // WebView should retain the decision.
                    callback.Invoke(origin, true, true);    // not going to be asked again
                }
            }

            /// <summary>
            /// Alternative prompt flow that shows the app's own Allow / Don't Allow dialog. The
            /// answer is passed to the callback with retain set, and Allow also requests the OS
            /// location permissions when coarse location is still missing, using request code 101.
            /// </summary>
            public void OnGeolocationPermissionsShowPromptOld1(string origin, GeolocationPermissions.ICallback callback)
            {
                var ctx = Context;
                if (ctx is null)
                    return;
                var act = Activity;
                if (act is null)
                    return;

                var permissionCheck = ContextCompat.CheckSelfPermission(ctx, global::Android.Manifest.Permission.AccessCoarseLocation);
                if (permissionCheck == global::Android.Content.PM.Permission.Granted)
                {
                    ActivityCompat.RequestPermissions(act,
                        new string[] { global::Android.Manifest.Permission.AccessCoarseLocation, global::Android.Manifest.Permission.AccessFineLocation },
                        101 // LOCATION
                    );
                }

                // The same retain value is used for both answers, so the WebView keeps either
                // decision for this origin.
                var remember = true;

#pragma warning disable CS0618 // Type or member is obsolete
                var builder = new AlertDialog.Builder(ctx)
                    .SetTitle("TelbeRio Mobile")
                    .SetIcon(Resource.Drawable.icon)
                    .SetMessage("Would like to use your Current Location ")
                    .SetCancelable(true)
                    .SetPositiveButton("Allow", (dialog, id) =>
                    {
                        callback.Invoke(origin, true, remember);

                        var cPermissionStatus = ContextCompat.CheckSelfPermission(ctx, global::Android.Manifest.Permission.AccessCoarseLocation);
                        if (cPermissionStatus != global::Android.Content.PM.Permission.Granted)
                        {
                            ActivityCompat.RequestPermissions(act,
                                new string[] { global::Android.Manifest.Permission.AccessCoarseLocation, global::Android.Manifest.Permission.AccessFineLocation },
                                101 // LOCATION
                            );
                        }
                    })
                    .SetNegativeButton("Don't Allow", (dialog, id) =>
                    {
                        callback.Invoke(origin, false, remember);
                    });
                var alert = builder.Create();
                alert.Show();
#pragma warning restore CS0618 // Type or member is obsolete
            }


            /// <summary>
            /// Builds a high-accuracy location request (10 s interval, 5 s fastest) and asks the
            /// settings client whether the device's location settings satisfy it. Both listeners
            /// run on the given Activity.
            /// </summary>
            void DisplayLocationSettingsRequest(global::Android.App.Activity act)
            {
                var locationRequest = global::Android.Gms.Location.LocationRequest.Create();
                locationRequest.SetInterval(10000);
                locationRequest.SetFastestInterval(5000);
                locationRequest.SetPriority(global::Android.Gms.Location.LocationRequest.PriorityHighAccuracy);

                var builder = new global::Android.Gms.Location.LocationSettingsRequest.Builder().AddLocationRequest(locationRequest);

                var settingsClient = global::Android.Gms.Location.LocationServices.GetSettingsClient(act);
                var task = settingsClient.CheckLocationSettings(builder.Build());

                task.AddOnSuccessListener(act, new LocationSettingsResponseSuccess());
                task.AddOnFailureListener(act, new LocationSettingsResponseFailure(act));
            }
        }

        class LocationSettingsResponseFailure : Java.Lang.Object, global::Android.Gms.Tasks.IOnFailureListener
        {
            public LocationSettingsResponseFailure(global::Android.App.Activity activity)
            {
                Activity = activity;
            }

            public global::Android.App.Activity Activity { get; private set; }

            public void OnFailure(Java.Lang.Exception e)
            {
                // Only a ResolvableApiException can be fixed by the user. StartResolutionForResult
                // opens the system settings dialog and reports the result to the Activity with
                // request code 0. Any other failure is ignored.
                if (e is global::Android.Gms.Common.Apis.ResolvableApiException)
                {
                    try
                    {
                        var resolvable = (global::Android.Gms.Common.Apis.ResolvableApiException)e;
                        int REQUEST_RESOLVE_ERROR = 0;
                        resolvable.StartResolutionForResult(Activity, REQUEST_RESOLVE_ERROR);
                    }
                    catch (global::Android.Content.IntentSender.SendIntentException)
                    {
                        // Ignore the error.
                    }
                }
            }
        }


        class LocationSettingsResponseSuccess : Java.Lang.Object, global::Android.Gms.Tasks.IOnSuccessListener
        {
            /// <summary>
            /// A satisfied settings check needs no action.
            /// </summary>
            public void OnSuccess(Java.Lang.Object result)
            {
            }
        }
    }
}
