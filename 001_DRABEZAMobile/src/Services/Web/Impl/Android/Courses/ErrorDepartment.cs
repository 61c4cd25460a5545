/*
 * A placeholder department returned when the department list cannot be fetched. It shows messages
 * in Name and Code and yields no courses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DRABEZA.Mobile.Web.Courses;

namespace DRABEZA.Mobile.Services.Web.Impl.Android.Courses
{
    class ErrorDepartment : IDepartment
    {
        Exception e;
        public ErrorDepartment(Exception e)
        {
            this.e = e;
        }
        public string Name => "Unable to Get Department List";

        public string Code => "Please check network connection";

        /// <summary>
        /// An empty result, so browsing stops at this entry.
        /// </summary>
        public async Task<IEnumerable<ICourse>> GetCourses()
        {
            await Task.Yield();
            return Enumerable.Empty<ICourse>();
        }
    }
}
