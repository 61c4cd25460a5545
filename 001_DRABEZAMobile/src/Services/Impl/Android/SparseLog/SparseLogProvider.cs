/*
 * Creates sparse logs once an Android Context has been passed in as its initialization object.
 * Until then LogWithName returns null, and the two wait methods let callers hold off until the
 * Context appears.
 */
using Android.Content;
using System;
using System.Threading.Tasks;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.SparseLog;

namespace DRABEZA.Mobile.Services.Impl.Android.SparseLog
{
    /// <summary>
    /// A SparseLog Provider is an initializable object that creates a SparseLog given a context.
    /// </summary>
    public class SparseLogProvider : ISparseLogProvider, IContextInitializer
    {
        public Context Context { get; private set; }

        public void addInitializationObject(object initializationObject)
        {
            // Any object that is not a Context sets Context back to null.
            Context = initializationObject as Context;
        }

        public ISparseLog LogWithName(string logname)
        {
            var context = Context;
            if(context == null || logname == null)
            {
                return null;
            }

            // Each call builds a new SparseLog, and nothing is cached per name.
            return new SparseLog(logname, context
);
        }

        public void WaitForInitialization(Action doWhenInitialized)
        {
            ContextInitializerShim.WaitForInitialization(this, doWhenInitialized);
        }

        public async Task WaitForInitializationAsync()
        {
            await Task.Yield();

            // Polls at the app's timer refresh interval, which is fetched again on each pass, and
            // never times out.
            while (Context == null)
            {
                await Task.Delay(await Constants.Async.GetTimerRefreshIntervalMillisecondsAsync().ConfigureAwait(false)).ConfigureAwait(false);
            }
        }
    }
}
