/*
 * Represents one semester, held as a sort code and a display code, and loads its schools from the
 * SISCourses service. The display code's first two letters select a season and the rest is taken
 * as the year for Name. GetSchoolsAsync turns every school into a School tied to this semester, or
 * reports a failure as a single ErrorSchool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Threading.Tasks;

using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Web.Courses;
using DRABEZA.Mobile.Web.Impl.Android.acadinfo.drabeza.edu;

namespace DRABEZA.Mobile.Services.Web.Impl.Android.Courses
{
    class Semester : ISemester
    {
        private string sortSem;
        private string dispSem;

        public Semester(string sortSem, string dispSem)
        {
            this.sortSem = sortSem;
            this.dispSem = dispSem;
        }

        /// <summary>
        /// dispSem must have at least two characters when it is not null, or Substring throws.
        /// </summary>
        string SeasonCode => dispSem?.Substring(0, 2);

        string Year => dispSem?.Substring(2);

        string SeasonName
        {
            get
            {
                switch (SeasonCode)
                {
                    case "FL":
                        return "Fall";
                    case "JI":
                        return "January";
                    case "SP":
                        return "Spring";
                    case "SU":
                        return "Summer";
                    case "YR":
                        return "Year";
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// For example, "SU99" gives "Summer 99", while an unknown code such as "XX99" gives null.
        /// </summary>
        public string Name
        {
            get
            {
                if (SeasonName == null || Year == null)
                {
                    return null;
                }

                return $"{SeasonName} {Year}";
            }
        }

        public async Task<IEnumerable<ISchool>> GetSchoolsAsync()
        {
            await Task.Yield();

            var service = new SISCourses();
            var logger = Inject.Inject.Services.Get<INativeBridgeFactory>().NativeBridge.LogGenerator.makeAppropriateLog();

            // Credentials are fetched outside the try, so a failure here reaches the caller
            // instead of becoming an ErrorSchool.
            var (token, password) = await CoursesProvider.GetCredentialsAsync().ConfigureAwait(false);

            try
            {
                var schools = service.GetSchools(token, password);

                // ToList runs inside the try, so a failure while building the schools is also
                // caught.
                return schools.Select(school => new School(sortSem, school.Code, school.Name, dispSem)).ToList();
            }
            catch (Exception e )
            {
                logger.log(e);
                return new ISchool[] {
                    new ErrorSchool(e),
                };
            }
        }
    }
}
