/*
 * Writes log messages to the Android debug log under a fixed tag and copies each one to the
 * console. The constructor subscribes to the services' ExceptionLogged event, so every exception
 * raised through that event is passed to the registered ILogFormatter and then written.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Util;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.Common;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Services.LogFormatter;

namespace DRABEZA.Mobile.Services.Impl.Android.Essential.Logger
{
    public class AndroidLog : ILog
    {
        public AndroidLog()
        {
            Inject.Inject.Services.ExceptionLogged += Log<Exception>;
        }

        public void Log<MessageType>(MessageType message)
        {
            var formatter = Inject.Inject.Services.Service<ILogFormatter>();
            log(formatter.Format(message));
        }

        public void log(string message)
        {
            global::Android.Util.Log.Debug("DRABEZA Mobile", message);
            System.Console.WriteLine("DRABEZA Mobile Log: {0}", message);
        }

        public void log(string messageFormat, params object[] args)
        {
            var message = string.Format(messageFormat, args);
            log(message);
        }

        public void log(Exception exception)
        {
            // An AggregateException is flattened so that nested aggregates disappear, and then
            // each inner exception is logged separately through this same overload.
            if(exception is AggregateException)
            {
                ((AggregateException)exception).Flatten().InnerExceptions.ToList().ForEach(log);
            }
            else
            {
                log("{0}\n{1}\n{2}\n{3}", "Exception was thrown!", exception.GetType().Name, exception.Message, exception.StackTrace);
            }
        }
    }
}
