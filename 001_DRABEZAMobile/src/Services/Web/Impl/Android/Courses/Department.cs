/*
 * Represents one department of a school in a semester and builds its course list. GetCourses asks
 * the service for the department's section records and collects their distinct course numbers. For
 * each number it fetches the course records, grouping the sections under the course they belong
 * to. It then wraps each pair in a Course whose description is loaded later through a separate
 * service call. Any exception during this work yields a single ErrorCourse instead of a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using acadinfo = DRABEZA.Mobile.Web.Impl.Android.acadinfo;

namespace DRABEZA.Mobile.Services.Web.Impl.Android.Courses
{
    public class Department : DRABEZA.Mobile.Web.Courses.IDepartment
    {
        private readonly string dispSem;

        private string sortSem;
        private string schoolCode;
        private string deptCode;
        private string deptName;
        private string deptShortname;

        public Department(string sortSem, string schoolCode, string deptCode, string deptName, string deptShortname, string dispSem)
        {
            this.sortSem = sortSem;
            this.schoolCode = schoolCode;
            this.deptCode = deptCode;
            this.deptName = deptName;
            this.deptShortname = deptShortname;
            this.dispSem = dispSem;
        }

        public string Name => deptName;
        public string Code => deptShortname;

        /// <summary>
        /// Calls the service only the first time a course number is seen. Later lookups for the
        /// same number return the stored result. The dictionary is created fresh in each GetCourses
        /// call, so nothing is cached across calls.
        /// </summary>
        private IEnumerable<acadinfo.drabeza.edu.Course> GetCachedCourses(
            IDictionary<string, IEnumerable<acadinfo.drabeza.edu.Course>> cachedCourses, string courseNum,
            acadinfo.drabeza.edu.SISCourses service, string token, string password)
        {
            if (!cachedCourses.ContainsKey(courseNum))
            {
                cachedCourses.Add(courseNum,
                    service.GetCoursesByCourseNumbyASemester(token, password, sortSem, schoolCode, deptCode, courseNum).AsEnumerable());
            }

            return cachedCourses[courseNum];
        }

        public async Task<IEnumerable<DRABEZA.Mobile.Web.Courses.ICourse>> GetCourses()
        {
            await Task.Yield();

            var logger = Inject.Inject.Services.Service<DRABEZA.Mobile.Services.NativeBridge.INativeBridgeFactory>().NativeBridge.LogGenerator.makeAppropriateLog();
            var service = new acadinfo.drabeza.edu.SISCourses();

            var (token, password) = await CoursesProvider.GetCredentialsAsync().ConfigureAwait(false);

            try
            {
                // courses is a collection of CourseSections
                var courses = service.GetCoursesByDept(token, password, sortSem, schoolCode, deptCode);
                var cachedCourses = new Dictionary<string, IEnumerable<acadinfo.drabeza.edu.Course>>();

                // Trace: section records numbered 101, 101 and 205 give the numbers 101 and 205,
                // so there are two service calls. GroupJoin then pairs course 101 with its two
                // sections and course 205 with its one, keeping the order of the course list. The
                // ToList calls make every stage run here, inside the try, so service failures are
                // caught below rather than during later enumeration.
                var res = courses
                    .OrderBy(courseSection => courseSection.coursenumber)
                    .Select(courseSection => courseSection.coursenumber)
                    .Distinct()
                    .ToList()
                    .SelectMany(courseNum => GetCachedCourses(cachedCourses, courseNum, service, token, password))
                    .Distinct()
                    .ToList()
                    .GroupJoin(
                        courses,
                        course => course.CourseNumber,
                        coursesection => coursesection.coursenumber,
                        (course, sectionsForCourse) => new { course, courseSections = sectionsForCourse.ToList().AsEnumerable() })
                    .ToList()
                    .Select(courseToSections => {
                        // The description lambda keeps service, token and password. It runs later,
                        // when Description is first read, after GetCourses has returned, so its
                        // failures are handled by Course, not by this catch.
                        return new Course(
                            sortSem,
                            schoolCode,
                            deptCode,
                            courseToSections.course.CourseNumber,
                            courseToSections.course.CourseTitle,
                            courseToSections.courseSections,
                            deptShortname,
                            dispSem,
                            
                            // Lazily perform retrieval of course description,
                            // which is a separate web call
                            () => service.GetCoursesByCourseNumbyASemester(
                                token, password, sortSem, schoolCode, deptCode, courseToSections.course.CourseNumber)
                                .FirstOrDefault()?.Description,

                            courseToSections.course.CourseAttributes
                        );
                    })
                    .ToList()
                    .AsEnumerable();

                return res;
            }
            catch (Exception ex)
            {
                // The catch covers the department fetch, the per-number course fetches and the
                // Course construction.
                return new DRABEZA.Mobile.Web.Courses.ICourse[] {
                    new ErrorCourse(ex)
                }.AsEnumerable();
            }

        }
    }
}
