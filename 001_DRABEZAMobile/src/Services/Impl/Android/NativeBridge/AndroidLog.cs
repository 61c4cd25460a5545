/*
 * Writes log lines both to logcat, under the "DRABEZA Mobile" tag, and to the console. Each
 * instance subscribes to the injector's ExceptionLogged event when constructed. Exceptions from
 * that event go to the generic Log, which formats them through ILogFormatter before writing.
 */
using System;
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

namespace DRABEZA.Mobile.Services.Impl.Android.NativeBridge {
	public class AndroidLog : ILog {

		public AndroidLog() {
			Inject.Inject.Services.ExceptionLogged  += (exception) =>  Log(exception);
		}
		
		public void log(string message) {
			global::Android.Util.Log.Debug("DRABEZA Mobile", message);
			System.Console.WriteLine("DRABEZA Mobile Log: {0}", message);
		}

		public void log(string messageFormat, params object[] args) {
			// Only this overload parses braces: a single string goes to log(string) unchanged, and
			// log(Exception) passes its text fields as arguments, not as the format.
			string message = string.Format(messageFormat, args);
			log(message);
		}

		public void log(Exception exception) {
			// Flatten leaves no nested aggregates, and ForEach binds to log(Exception), so each
			// inner exception is written as its own block.
			if (exception is AggregateException) {
				(exception as AggregateException).Flatten().InnerExceptions.ToList().ForEach(log);
			} else {
				log("{0}\n{1}\n{2}\n{3}", "Exception was thrown!", exception.GetType().Name, exception.Message, exception.StackTrace);
			}
		}

		public void Log<MessageType>(MessageType message) {
			log(this.InjectService<LogFormatter.ILogFormatter>().Format(message));
		}
	}
}
