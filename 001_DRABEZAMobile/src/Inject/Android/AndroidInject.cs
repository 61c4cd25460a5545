/*
 * Registers the Android implementations of the app's services with the shared Inject.Services
 * container. Init runs the whole registration list at most once per process: a static flag turns
 * every later call into a no-op. The private constructor means the class is only ever used through
 * its static members.
 */
using DRABEZA.Mobile.Services.Impl.Android.Common;
using DRABEZA.Mobile.Services.Impl.Android.ContentHeightMeasurer;
using DRABEZA.Mobile.Services.Impl.Android.Dial;
using DRABEZA.Mobile.Services.Impl.Android.FlurryLogger;
using DRABEZA.Mobile.Services.Impl.Android.LocalFiles;
using DRABEZA.Mobile.Services.Impl.Android.Location;
using DRABEZA.Mobile.Services.Impl.Android.NativeBridge;
using DRABEZA.Mobile.Services.Impl.Android.NestedScrollingToggler;
using DRABEZA.Mobile.Services.Impl.Android.Toast;
using DRABEZA.Mobile.Services.Impl.Android.XML.V2;
using DRABEZA.Mobile.Services.Impl.Android.YesNo;
using DRABEZA.Mobile.Services.Impl.Shared.Sqlite;

namespace DRABEZA.Mobile.Inject.Android
{
    public class AndroidInject
    {
        #region Fields (2) 

        static Glue glue = new Glue();
        /// <summary>
        /// Once this is true, Init returns without touching the container, so callers can call Init
        /// as often as they like.
        /// </summary>
        static bool hasInjected = false;

        #endregion Fields 

        #region Constructors (1) 

        private AndroidInject()
        {
        }

        #endregion Constructors 

        #region Methods (1) 

        public static void Init()
        {
            if (!hasInjected)
            {
                // The flag is set before any Assign call, so an Init call that re-enters while a
                // registration is running returns at once instead of starting the list again.
                hasInjected = true;
                // Each Assign registers one implementation type, chosen by its type parameter, and
                // the registrations run in the order listed. The whole list runs in this single
                // call, so a type added here becomes available after the first Init.
                Inject.Services.Assign<AndroidNativeBridgeFactory>();
                Inject.Services.Assign<AndroidXMLParserFactory>();
                Inject.Services.Assign<FlurryLogger>();
                Inject.Services.Assign<LocalFilesInfo>();
                Inject.Services.Assign<DensityIndependenttPixelToRawPixelsCalculator>();
                Inject.Services.Assign<ToastProvider>();
                Inject.Services.Assign<NestedScrollingToggler>();
                Inject.Services.Assign<ContentHeightMeasurer>();
                Inject.Services.Assign<LocationActionManager>();
                Inject.Services.Assign<InvokeOnMain>();
                Inject.Services.Assign<MainThreadTester>();
                Inject.Services.Assign<VersionInfo>();
                Inject.Services.Assign<Dialer>();
                Inject.Services.Assign<DRABEZA.Mobile.Services.Impl.Android.YesNo.YesNoDialog>();
                Inject.Services.Assign<CodePageRegistrar>();
                Inject.Services.Assign<CodePageRetriever>();
                Inject.Services.Assign<Native1252CoderRingProvider>();
                Inject.Services.Assign<SqliteConnectionFactory>();
                Inject.Services.Assign<AndroidCanvasLauncher>();
                Inject.Services.Assign<AndroidSysConstants>();
            }
        }

        #endregion Methods 
    }
}
