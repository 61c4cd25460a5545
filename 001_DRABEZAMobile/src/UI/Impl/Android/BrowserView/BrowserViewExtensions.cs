/*
 * Log passes an exception to the log made by the native bridge's log generator; toUri parses a
 * string into an Android Uri.
 */
using System;
using Android.Net;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.NativeBridge;

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
	static class BrowserViewExtensions
	{
		public static void Log(this Exception e)
		{
			e.InjectService<INativeBridgeFactory>().NativeBridge.LogGenerator.makeAppropriateLog().log(e);
		}

		public static global::Android.Net.Uri toUri(this string url) => global::Android.Net.Uri.Parse(url);
	}
}
