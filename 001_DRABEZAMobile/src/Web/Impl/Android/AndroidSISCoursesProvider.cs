/*
 * Supplies the Android SIS courses provider, returning a new SISCourses client built from
 * WUCRSLURL.URL on every call.
 */
using DRABEZA.Mobile.Web.Courses.Raw;
using DRABEZA.Mobile.Web.Impl.Android.acadinfo.drabeza.edu;
using DRABEZA.Mobile.Web.Impl.Common;

namespace DRABEZA.Mobile.Web.Impl.Android
{
	public class AndroidSISCoursesProvider : ISISCoursesNativeProvider
	{

		public AndroidSISCoursesProvider ()
		{
		}

		public ISISCourses GetNativeSISCourses ()
		{
			return new SISCourses (WUCRSLURL.URL);
		}
	}
}
