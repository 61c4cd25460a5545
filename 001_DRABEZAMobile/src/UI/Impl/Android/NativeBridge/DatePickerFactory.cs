/*
 * Creates Android date pickers once an Android Context has been supplied through
 * IContextInitializer. Until then CreateDatePicker returns null. Callers can wait for the Context
 * with the async polling method or with the shim-based callback.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Widget;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.NativeBridge;
using static Android.App.DatePickerDialog;

namespace DRABEZA.Mobile.UI.Impl.Android.NativeBridge
{
	public class DatePickerFactory : IDatePickerFactory, IContextInitializer
	{
		private global::Android.Content.Context Context { get; set; }

		public void addInitializationObject(object initializationObject)
		{
			// Only a Context is taken and any other object is ignored; a later Context replaces
			// the earlier one.
			switch (initializationObject)
			{
				case global::Android.Content.Context context:
				{
					Context = context;
					break;
				}
			}
		}

		public IDatePicker CreateDatePicker()
		{
			if (Context == null)
			{
				return null;
			}
			return new DatePicker(Context);
		}

		public async Task WaitForInitializationAsync()
		{
			// The yield makes the method return to its caller before polling starts. The loop then
			// sleeps a configured interval between checks.
			await Task.Yield();
			while (Context == null)
			{
				var delay = await Constants.Async.GetTimerRefreshIntervalMillisecondsAsync().ConfigureAwait(false);
				await Task.Delay(delay).ConfigureAwait(false);
			}
		}

		public void WaitForInitialization(Action doWhenInitialized)
		{
			ContextInitializerShim.WaitForInitialization(this, doWhenInitialized);
		}
	}
}
