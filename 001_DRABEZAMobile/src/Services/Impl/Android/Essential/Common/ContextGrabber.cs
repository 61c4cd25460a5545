/*
 * Stores one shared context object and returns it cast to the requested type. GetContext yields
 * null when nothing is set or the stored object is not a T. GetContextAsync polls every 100
 * milliseconds, with no timeout, until SetContext has stored a matching object.
 */
using System;
using System.Threading.Tasks;
using DRABEZA.Mobile.Services.Common;

namespace DRABEZA.Mobile.Services.Impl.Android.Essential.Common
{
    public class ContextGrabber : IContextGrabber
    {
        object context;
        public ContextGrabber()
        {

        }

        public T GetContext<T>() where T : class
        {
            return context as T;
        }

        public async Task<T> GetContextAsync<T>() where T : class
        {
            await Task.Yield();

            var grabbed = GetContext<T>();

            while(grabbed == null)
            {
                await Task.Delay(100).ConfigureAwait(false);
                grabbed = GetContext<T>();
            }

            return grabbed;
        }

        public void SetContext<T>(T context) where T : class
        {
            this.context = context;
        }
    }
}
