/*
 * Registers the Android course providers with the web-services container once per process.
 */
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Web;
using DRABEZA.Mobile.Web.Impl.Android;

namespace DRABEZA.Mobile.Inject.Web.Shared.Android
{
    using ServicesLink = WebServicesInject.WebServices;

    public class Inject
    {
        #region Fields (1) 

        private static bool inited;

        #endregion Fields 

        #region Methods (1) 

        public static void Init()
        {
            if (!inited)
            {
                ServicesLink.Assign<AndroidSISCoursesProvider>();
                ServicesLink.Assign<DRABEZA.Mobile.Services.Web.Impl.Android.Courses.CoursesProvider>();

                // The flag is set only after both assignments, so if an Assign throws, the flag
                // stays false and a later Init retries.
                inited = true;
            }
        }

        #endregion Methods 
    }
}
