using System;

namespace DRABEZA.Mobile.Web.Impl.Common
{
	public static class WUCRSLURL
	{
		/// <summary>
		/// The course web service address: the setting DRABEZA_COURSES_URL, else the service's own address.
		/// </summary>
		public static string URL => Environment.GetEnvironmentVariable("DRABEZA_COURSES_URL") ?? "https://registrar.example/sis_ws_courses/SISCourses.asmx";
	}
}
