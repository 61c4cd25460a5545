/*
 * Wraps one course from the SISCourses web service and turns its fields into display strings. The
 * description is fetched in the background the first time it is read. Until that fetch finishes,
 * readers get a placeholder text, and the DescriptionUpdated event fires once the real text or an
 * error text is stored. GetSections turns the raw section records passed to the constructor into
 * Section objects that share the course's attributes and TitleCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using acadinfo = DRABEZA.Mobile.Web.Impl.Android.acadinfo;

namespace DRABEZA.Mobile.Services.Web.Impl.Android.Courses
{
    public class Course : DRABEZA.Mobile.Web.Courses.ICourse
    {
        private readonly string deptShortName;
        private readonly string dispSem;
        /// <summary>
        /// Supplied by Department and called only from Description. Any exception it throws is
        /// turned into an error message rather than reaching the reader.
        /// </summary>
        private readonly Func<string> courseDescriptionAction;
        /// <summary>
        /// Course-level attributes, handed unchanged to every Section that GetSections builds.
        /// </summary>
        private readonly acadinfo.drabeza.edu.CourseAttributes[] courseAttributes;

        private string sortSem;
        private string schoolCode;
        private string deptCode;
        private string courseNumber;
        private string courseName;
        IEnumerable<acadinfo.drabeza.edu.CourseSection> coursesSections;
        public event System.Action DescriptionUpdated;

        public Course(string sortSem, string schoolCode, string deptCode, string courseNumber, string courseName, IEnumerable<acadinfo.drabeza.edu.CourseSection> coursesSections, string deptShortName, string dispSem, Func<string> courseDescriptionAction, acadinfo.drabeza.edu.CourseAttributes[] courseAttributes)
        {
            this.sortSem = sortSem;
            this.schoolCode = schoolCode;
            this.deptCode = deptCode;
            this.courseNumber = courseNumber;
            this.courseName = courseName;
            this.coursesSections = coursesSections;
            this.deptShortName = deptShortName;
            this.dispSem = dispSem;
            this.courseDescriptionAction = courseDescriptionAction;
            this.courseAttributes = courseAttributes;
        }

        /// <summary>
        /// For example, deptShortName "CS" and courseNumber "101" give "CS 101", and TitleCode then
        /// gives "CS 101 • " followed by dispSem.
        /// </summary>
        public string Code => $"{deptShortName} {courseNumber}";
        public string TitleCode => $"{Code} • {dispSem}";
        public string Name => courseName;
        private string description = null;
        public string Description
        {
            get
            {
                // While no text is stored, each read starts a fetch on the thread pool and returns
                // a placeholder, so callers must handle DescriptionUpdated and read again.
                if (description == null)
                {
                    Task.Run(async () =>
                    {
                        await Task.Yield();

                        try {

                            description = courseDescriptionAction();

                        } catch (Exception) {
                            // The error text is stored like a real description, so later reads
                            // return it and start no new fetch.
                            description = "Error loading course description!";
                        }
                        
                        // Fires after description is assigned, on a thread-pool thread, for both
                        // success and failure.
                        DescriptionUpdated?.Invoke();
                    });

                    return "Loading Description...";
                }

                return description;
            }
        }

        public async Task<IEnumerable<DRABEZA.Mobile.Web.Courses.ISection>> GetSections()
        {
            await Task.Yield();

            // Location becomes "bldg room" and enrollment becomes "count / limit", for example "25
            // / 30". ToList builds the Section objects once, so enumerating the result repeatedly
            // does not create them again.
            var res = coursesSections
                .Select(courseSection =>                 
                {
                    return new Section(
                            courseSection.Instructors,
                            courseAttributes,
                            courseSection.RoomSchedule,
                            $"{courseSection.bldg} {courseSection.room}",
                        courseSection.examdesc,
                        $"{courseSection.EnrollCnt} / {courseSection.EnrollLimit}",
                        courseSection.WaitCnt,
                        courseSection.subsemester,
                        TitleCode
                    );
                }).ToList();

                return res.AsEnumerable();
        }
        
    }
}
