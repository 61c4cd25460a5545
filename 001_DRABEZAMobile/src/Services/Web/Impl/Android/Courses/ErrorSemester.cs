/*
 * A placeholder semester returned by CoursesProvider when the semester list cannot be loaded.
 * Through IError it exposes the exception, which may be null, and it yields no schools.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DRABEZA.Mobile.Web.Courses;

namespace DRABEZA.Mobile.Services.Web.Impl.Android.Courses
{
    class ErrorSemester : ISemester, IError
    {
        public ErrorSemester(Exception exception)
        {
            Exception = exception;
        }

        public string Name => "Error Getting Smesters";

        public Exception Exception { get; }

        public async Task<IEnumerable<ISchool>> GetSchoolsAsync()
        {
            await Task.Yield();
            return Enumerable.Empty<ISchool>();
        }
    }
}
