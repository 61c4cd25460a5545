/*
 * Registers the Android UI-layer factories (browser availability check and date picker) with the
 * shared container, reached through ServicesLink. It is guarded by a static flag, so only the
 * first Inject call registers anything.
 */
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.Impl.Android.LocalFiles;
using ServicesLink = DRABEZA.Mobile.Inject.ServicesLink;
using Glue = DRABEZA.Mobile.Inject.Android.Glue;

namespace DRABEZA.Mobile.Inject.UI.Android
{
    public class UIInject
    {
        #region Fields (2) 

        static bool injected = false;
        static Glue glue = new Glue();

        #endregion Fields 

        /// <summary>
        /// Read on every access, so it always returns whatever container ServicesLink currently
        /// holds.
        /// </summary>
        private static DRABEZA.Mobile.Inject.Inject Services { get => ServicesLink.Services; }

        #region Methods (1) 

        public static void Inject()
        {
            if (!injected)
            {
                injected = true; // avoid circular from android's setup occuring over two separated upses.
                Services.Assign<DRABEZA.Mobile.UI.Impl.Android.BrowserView.AndroidBrowserAvailibilityCheckFactory>();
                Services.Assign<DRABEZA.Mobile.UI.Impl.Android.NativeBridge.DatePickerFactory>();
            }

        }

        #endregion Methods 
    }
}
