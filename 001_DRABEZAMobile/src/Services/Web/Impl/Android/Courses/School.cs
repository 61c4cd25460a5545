/*
 * Represents one school in a semester and lists its departments from the SISCourses service. Each
 * returned record becomes a Department that carries this school's code and the semester values on
 * to the course lookups. When the call fails, the method returns a single ErrorDepartment instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DRABEZA.Mobile.Inject;
using acadinfo = DRABEZA.Mobile.Web.Impl.Android.acadinfo;

namespace DRABEZA.Mobile.Services.Web.Impl.Android.Courses
{
    public class School : DRABEZA.Mobile.Web.Courses.ISchool
    {
        private readonly string dispSem;

        private string sortSem;
        private string schoolCode;
        private string schoolName;

        public School(string sortSem, string schoolCode, string schoolName, string dispSem)
        {
            this.sortSem = sortSem;
            this.schoolCode = schoolCode;
            this.schoolName = schoolName;
            this.dispSem = dispSem;
        }

        public string Name => schoolName;

        public async Task<IEnumerable<DRABEZA.Mobile.Web.Courses.IDepartment>> GetDepartments()
        {
            await Task.Yield();

            var service = new acadinfo.drabeza.edu.SISCourses();
            var logger = Inject.Inject.Services.Service<DRABEZA.Mobile.Services.NativeBridge.INativeBridgeFactory>().NativeBridge.LogGenerator.makeAppropriateLog();

            var (token, password) = await CoursesProvider.GetCredentialsAsync().ConfigureAwait(false);

            try
            {
                // Here the school code comes before the semester, which is a different argument
                // order from the course lookups in Department.
                var departments = service.GetDepartments(token, password, schoolCode, sortSem);

                // ToList runs the mapping inside the try, so errors raised while reading records
                // are also turned into ErrorDepartment.
                return departments.Select(dept => {
                    return new Department(sortSem, schoolCode, dept.DepartmentCode, dept.DepartmentName, dept.ShortName, dispSem);
                })
                .ToList()
                .AsEnumerable();
            }
            catch (Exception e)
            {
                return new DRABEZA.Mobile.Web.Courses.IDepartment[] { new ErrorDepartment(e) }.AsEnumerable();
            }
        }
    }
}
