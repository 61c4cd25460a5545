/*
 * Provides the Android browser availability check and its factory. The factory keeps the first
 * Activity found among the objects passed to Initialize, and builds one check from it on first
 * access.
 */
using Java.Lang;
using DRABEZA.Mobile.Services.BrowserView;
using DRABEZA.Mobile.Services.Common;
using System;
using Android.App;
using Android.Content;

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
	public class AndroidBrowserAvailibilityCheck: Java.Lang.Object,IBrowserAvailibilityCheck
	{
		public AndroidBrowserAvailibilityCheck(Context context)
		{
			Context = context;
		}
		public Context Context{get;private set;}

		public void CheckIfAvailiable()
		{
		}
	}
	public class AndroidBrowserAvailibilityCheckFactory : IBrowserAvailibilityCheckFactory
	{

		private IBrowserAvailibilityCheck availibilityCheck = null;
		/// <summary>
		/// Created on first read and then cached. A read before Initialize captures a null activity
		/// for good.
		/// </summary>
		public IBrowserAvailibilityCheck AvailibilityCheck => availibilityCheck ?? (availibilityCheck = new AndroidBrowserAvailibilityCheck(activity));

		private Activity activity = null;

		public void Initialize(params object[] nativeContextObjects)
		{
			foreach (var o in nativeContextObjects)
			{
				// ?? keeps the first Activity; later Activities and non-Activity objects are
				// ignored.
				activity = activity ?? o as Activity;
			}
		}
	}
}
