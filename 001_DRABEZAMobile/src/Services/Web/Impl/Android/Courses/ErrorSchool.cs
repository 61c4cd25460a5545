/*
 * A placeholder school that shows an error message as its name. It stores the exception and yields
 * no departments, so browsing stops at this entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DRABEZA.Mobile.Web.Courses;

namespace DRABEZA.Mobile.Services.Web.Impl.Android.Courses
{
    class ErrorSchool : ISchool
    {
        private readonly Exception e;

        public ErrorSchool(Exception e)
        {
            this.e = e;
        }

        public string Name => "There was an error retrieving school list.";

        public async Task<IEnumerable<IDepartment>> GetDepartments()
        {
            await Task.Yield();
            return Enumerable.Empty<IDepartment>();
        }
    }
}
