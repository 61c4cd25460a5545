/*
 * Supplies the Android storage location for a named sparse log, building on BaseSparseLog. The
 * path is the app's private directory called SparseLog, which Context.GetDir creates if it does
 * not exist.
 */
using Android.Content;
using Android.Util;
using Java.Lang;
using DRABEZA.Mobile.Services.Base.Essential.SparseLog;
using DRABEZA.Mobile.Services.SparseLog;

namespace DRABEZA.Mobile.Services.Impl.Android.SparseLog
{
    // Essentially we can create a regular sparse log abstract class, as long as we know the log path. 
    public class SparseLog : BaseSparseLog
    {
        public SparseLog(string logName, Context context) : base(logName)
        {
            Context = context;
        }

        public Context Context { get; }

        protected override string GetSparseLogPath()
        {
            return Context.GetDir("SparseLog", FileCreationMode.Private).AbsolutePath;
        }
    }
}
