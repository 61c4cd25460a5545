using Android.Util;

namespace DRABEZA.Mobile.UI.Impl.Android.BrowserView
{
    /// <summary>
    /// Generic, so value-type items can be logged without boxing to object.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Logs a message about the item.
        /// </summary>
        void Log<T>(T itemToLog);
    }
}
