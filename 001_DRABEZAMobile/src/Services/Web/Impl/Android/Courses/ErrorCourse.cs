/*
 * A placeholder course returned when the course list cannot be built. Its text fields show the
 * error to the user, and it has no sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DRABEZA.Mobile.Web.Courses;

namespace DRABEZA.Mobile.Services.Web.Impl.Android.Courses
{
    class ErrorCourse : ICourse
    {
        Exception e;
        public ErrorCourse(Exception e)
        {
            this.e = e;
        }
        /// <summary>
        /// Code and Name carry the user-facing message, while TitleCode and Description are empty.
        /// </summary>
        public string Code => "Please check network connection";

        public string TitleCode => string.Empty;

        public string Name => "Error retrieving course list.";

        public string Description => string.Empty;

        public async Task<IEnumerable<ISection>> GetSections()
        {
            await Task.Yield();
            return Enumerable.Empty<ISection>();
        }
    }
}
