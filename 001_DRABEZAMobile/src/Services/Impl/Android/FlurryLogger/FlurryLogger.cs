/*
 * Connects the shared Flurry logging helper to the Android Flurry SDK. Initialize hands
 * IFlurryLogHelper three callbacks (an argument check, a native initializer and a native event
 * logger), and the helper drives setup and logging through them. Start and End open and close
 * sessions for an Activity, and FlurryException turns exceptions into analytics events. The helper
 * is resolved from the injector when each instance is constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using Android.App;
using AndroidX.AppCompat.App;
using Font = Xamarin.Forms.Font;
using DRABEZA.Mobile.Services;
using DRABEZA.Mobile.Inject.Api;
using System.Threading.Tasks;
using DRABEZA.Mobile.Services.FlurryLogger;
using Com.Flurry.Android;

namespace DRABEZA.Mobile.Services.Impl.Android.FlurryLogger {
	public class FlurryLogger : IFlurryLog {

		public static Inject.Inject Services = ServicesLink.Services;

		private IFlurryLogHelper helper = Services.Get<IFlurryLogHelper>();

		public FlurryLogger() { }

		public void FlurryEvent(string flurryEvent) {
			helper.FlurryEvent(flurryEvent);
		}

		public async Task Initialize(params object[] parms) {
			await helper.Init(NativeInitAction, NativeParameterCheck, NativeFlurryEvent, parms).ConfigureAwait(false);
		}

		private string NativeFlurryEvent(string obj) {
			string result = null;
			try {
				// The SDK's return value is turned into a string and discarded; only whether
				// LogEvent threw decides which message is returned.
				FlurryAgent.LogEvent(obj).ToString();
				result = "Successfully logged flurry event: " + obj;
			} catch (Exception e) {
				// A failure comes back as text holding the exception's type, message and stack
				// trace, so the caller receives a description instead of an exception.
				result = "Failed to log flurry event : " + obj + "\nException: " + e.GetType().FullName + "\nMessage: " + e.Message
					+ "\nStacktrace: " + e.StackTrace;
			}
			return result;
		}

		private void NativeInitAction(string obj, params object[] parms) {
			// obj is passed to Build after the Application expected in parms[0], which is the
			// argument shape NativeParameterCheck accepts.
			new FlurryAgent.Builder().WithDataSaleOptOut(false) //CCPA
				.WithCaptureUncaughtExceptions(true).WithIncludeBackgroundSessionsInMetrics(true).WithLogLevel((int)global::Android.Util.LogPriority.Verbose)
				.WithPerformanceMetrics(FlurryPerformance.All).Build(parms[0] as global::Android.App.Application,
				obj);
			FlurryAgent.SetReportLocation(false);
		}

		private bool NativeParameterCheck(object[] arg) {
			return arg.Length == 1 && arg[0] is global::Android.App.Application;
		}

		public void Start(params object[] parms) {
			// Any other argument shape, such as no values or two values, is ignored without error.
			if(parms.Length == 1 && parms[0] is Activity) {
				Activity activity = (Activity) parms[0];
				FlurryAgent.OnStartSession(activity);
			}
		}

		public void End(params object[] parms) {
			if(parms.Length == 1 && parms[0] is Activity) {
				Activity activity = (Activity)parms[0];
				FlurryAgent.OnEndSession(activity);
			}
		}

		private void ExceptionAction(object exception) {
			var aggres = exception as AggregateException;
			if (aggres != null) {
				// Flatten removes nested aggregates, so each leaf exception is logged as its own
				// event.
				foreach (var e in aggres.Flatten().InnerExceptions) {
					ExceptionAction(e);
				}
				return;
			}
			var ex = exception as Exception;
			if (ex != null) {
				Dictionary<string, string> exceptionProperties = 
					new Dictionary<string, string>() {
					{ "Type", ex.GetType().Name },
					{ "Message", ex.Message },
					{ "StackTrace", ex.StackTrace }
					};
				FlurryAgent.LogEvent("Application Exception", exceptionProperties);
			}
			else {
				if(exception != null) {
					// An object that is not an Exception is logged by its ToString text as an
					// event name; null is ignored.
					NativeFlurryEvent(exception.ToString());
				}
			}
		}

		public void FlurryException(object FlurryException) {
			ExceptionAction(FlurryException);
		}
	}
}
