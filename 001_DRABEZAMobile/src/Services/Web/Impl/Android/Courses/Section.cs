/*
 * Presents one course section from the web service's records as display-ready values. The
 * constructor only stores its inputs, and each list property sorts or flattens them again and
 * returns a fresh list on every access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRABEZA.Mobile.Web.Impl.Android.acadinfo.drabeza.edu;
using DRABEZA.Mobile.Web.Courses;

namespace DRABEZA.Mobile.Services.Web.Impl.Android.Courses
{
    public class Section : ISection
    {
        private IEnumerable<Instructors> instructors;
        private CourseAttributes[] attributes;
        private RoomSchedule[] schedule;
        private readonly string location;
        private readonly string exam;
        private readonly string enrolled;
        private readonly string waitlist;
        private readonly string subsemester;
        private readonly string titleCode;

        public Section(IEnumerable<Instructors> instructors, CourseAttributes[] attributes, RoomSchedule[] schedule, string location, string exam, string enrolled, string waitlist, string subsemester, string titleCode)
        {
            this.instructors = instructors;
            this.attributes = attributes;
            this.schedule = schedule;
            this.location = location;
            this.exam = exam;
            this.enrolled = enrolled;
            this.waitlist = waitlist;
            this.subsemester = subsemester;
            this.titleCode = titleCode;
        }

        /// <summary>
        /// Primary instructors come first, because descending order on a bool puts true before
        /// false, and names are sorted alphabetically within each group.
        /// </summary>
        public IEnumerable<string> Instructors => instructors.OrderByDescending(instructor => instructor.IsPrimary).ThenBy(instructor => instructor.teacherName).Select(instructor => instructor.teacherName).ToList().AsEnumerable();

        public IEnumerable<string> Attributes => attributes.OrderBy(attribute => attribute.FullName).Select(attribute => attribute.FullName).ToList().AsEnumerable();

        /// <summary>
        /// Each schedule entry becomes two consecutive strings, its day and then "start - end", so
        /// two meetings yield four items.
        /// </summary>
        public IEnumerable<string> Schedule => schedule.SelectMany(schedule_ => new string[] { schedule_.Day, $"{schedule_.StartTime} - {schedule_.Endtime}" }, (schedule_, scheduleElement) => scheduleElement).ToList().AsEnumerable();

        public string Location => location;

        /// <summary>
        /// The label joins titleCode and location with a bullet, and the second value is the first
        /// space-separated word of location, so "Hall 101" gives "Hall". Location must not be null.
        /// </summary>
        public IMapLocationOption MapLocation => new MapLocationOption($"{titleCode} • {location}", location.Split(' ')[0]);


        public string Exam => exam;

        public string Enrolled => enrolled;

        public string Waitlist => waitlist;

        public string Subsemester => subsemester;
    }
}
