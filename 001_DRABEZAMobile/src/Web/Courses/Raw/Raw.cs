/*
 * Mirrors the course web service's data contract. It has one synchronous service interface, whose
 * calls all start with an application token and password and return arrays. It also has read-only
 * record interfaces for buildings, schools, departments, courses, curricula, sections,
 * instructors, attributes and room schedules. Member names keep the service's mixed casing. Nearly
 * every value, including coordinates and counts, is a string, and callers must parse it before
 * using it as a number. ISISCoursesNativeProvider supplies the platform's client.
 */
namespace DRABEZA.Mobile.Web.Courses.Raw
{
	/// <summary>
	/// The course web service's data types and operations, as its client implements them.
	/// </summary>
	public interface ISISCourses
	{
		IBuilding[] GetBuildingList(string ApplicationToken, string ApplicationPwd);
		/// <summary>
		/// The ForCurrentSemester calls take no semester argument; the matching calls without that
		/// suffix take a SortSemester code instead.
		/// </summary>
		ICourse[] GetCourseByCourseNumForCurrentSemester(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd, string CrsNum);
		ICourse[] GetCoursesByCourseNumbyASemester(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd, string CrsNum);
		/// <summary>
		/// GetCoursesByDept and GetCoursesByDeptBasic share a signature, and both return sections
		/// rather than courses.
		/// </summary>
		ICourseSection[] GetCoursesByDept(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd);
		ICourseSection[] GetCoursesByDeptBasic(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd);
		ICourseSection[] GetCoursesByDeptForCurrentSemester(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd);
		ICurriculum[] GetCurriculumbyDeptbyASemester(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd);
		ICurriculum[] GetCurriculumByDeptForCurrentSemester(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd);
		/// <summary>
		/// GetDepartments takes the semester after SchoolCd and names it Semester. The other
		/// semester-taking calls put SortSemester before SchoolCd.
		/// </summary>
		IDepartments[] GetDepartments(string ApplicationToken, string ApplicationPwd, string SchoolCd, string Semester);
		/// <summary>
		/// GetSchools and GetBuildingList take only the credentials.
		/// </summary>
		ISchool[] GetSchools(string ApplicationToken, string ApplicationPwd);
	}

	public interface IBuilding
	{
		string Code { get; }
		string Name { get; }
		string ShortName { get; }
		string Area { get; }
		/// <summary>
		/// ID is the only int in these records. Latitude and Longitude are strings, whereas
		/// IMapLocationOption holds them as doubles.
		/// </summary>
		int ID { get; }
		string Latitude { get; }
		string Longitude { get; }
	}

	/// <summary>
	/// This ICourse is not Web.Courses.ICourse: it shares the name but has a different namespace
	/// and different members.
	/// </summary>
	public interface ICourse
	{
		string SortSemester { get; }
		string DisplaySemester { get; }
		string SchoolCD { get; }
		string SchoolName { get; }
		string DeptCD { get; }
		string Departmentname { get; }
		/// <summary>
		/// Each related entry names a school code, a department code and a course number.
		/// </summary>
		IRelatedCourses[] RelatedCourses { get; }
		ICourseAttributes[] CourseAttributes { get; }
		ICourseSection[] CourseSections { get; }
		string CourseCD { get; }
		string CourseURL { get; }
		string CourseNumber { get; }
		string CourseTitle { get; }
		string Description { get; }
		string Credits { get; }
	}

	/// <summary>
	/// Section members mix casing (coursenumber, StartTime, endtime), and implementations must use
	/// these exact names.
	/// </summary>
	public interface ICourseSection
	{
		string coursenumber { get; }
		string Section { get; }
		string SectionType { get; }
		string secdescr { get; }
		string SectionTitle { get; }
		string day { get; }
		string bldg { get; }
		string room { get; }
		string StartTime { get; }
		string endtime { get; }
		/// <summary>
		/// The instructor appears twice: once as the flat instr string and once as the Instructors
		/// array.
		/// </summary>
		string instr { get; }
		string examcode { get; }
		string examdesc { get; }
		string examstart { get; }
		string examend { get; }
		string departmentname { get; }
		string deptsname { get; }
		/// <summary>
		/// Enrollment and waitlist figures are strings, not ints.
		/// </summary>
		string EnrollCnt { get; }
		string EnrollLimit { get; }
		string WaitCnt { get; }
		string finalExam { get; }
		string finalExamLocation { get; }
		string AltExamLoc { get; }
		string AltExamRoom { get; }
		string AltExamBldgName { get; }
		string subsemester { get; }
		string subsemcode { get; }
		string displaysemester { get; }
		string sortsemester { get; }
		IInstructors[] Instructors { get; }
		/// <summary>
		/// Each RoomSchedule entry carries a day, building, room and times, as the section's own
		/// flat fields do.
		/// </summary>
		IRoomSchedule[] RoomSchedule { get; }
		string SyllabusURL { get; }
	}

	/// <summary>
	/// ICurriculum repeats ICourse's members except CourseSections and adds FrequencyOffered.
	/// </summary>
	public interface ICurriculum
	{
		string FrequencyOffered { get; }
		string SortSemester { get; }
		string DisplaySemester { get; }
		string SchoolCD { get; }
		string SchoolName { get; }
		string DeptCD { get; }
		string Departmentname { get; }
		IRelatedCourses[] RelatedCourses { get; }
		ICourseAttributes[] CourseAttributes { get; }
		string CourseCD { get; }
		string CourseURL { get; }
		string CourseNumber { get; }
		string CourseTitle { get; }
		string Description { get; }
		string Credits { get; }
	}

	/// <summary>
	/// The name is plural, but each instance describes one department.
	/// </summary>
	public interface IDepartments
	{
		string SchoolCode { get; }
		string DepartmentCode { get; }
		string Semester { get; }
		string DepartmentName { get; }
		string ShortName { get; }
		string Header { get; }
		string URL { get; }
		string CampusBox { get; }
		string SortSemester { get; }
	}

	/// <summary>
	/// This raw ISchool holds only a code, name and URL, while Web.Courses.ISchool loads its
	/// departments.
	/// </summary>
	public interface ISchool
	{
		string Code { get; }
		string Name { get; }
		string URL { get; }
	}

	public interface IRelatedCourses
	{
		string sameasschoolcd { get; }
		string sameasdeptcd { get; }
		string sameascrsno { get; }
	}

	public interface ICourseAttributes
	{
		string Shortname { get; }
		string FullName { get; }
		string ATTROwnerShortName { get; }
		string ATTROwnerFullName { get; }
		string ATTRGroup { get; }
		string PrintCd { get; }
		string Title { get; }
	}

	public interface IInstructors
	{
		string teacherName { get; }
		/// <summary>
		/// IsPrimary is a string, not a bool.
		/// </summary>
		string IsPrimary { get; }
	}

	public interface IRoomSchedule
	{
		string BuildingName { get; }
		string Day { get; }
		string Bldg { get; }
		string Room { get; }
		string StartTime { get; }
		string Endtime { get; }
	}

	/// <summary>
	/// Supplies the platform's ISISCourses client.
	/// </summary>
	public interface ISISCoursesNativeProvider
	{
		ISISCourses GetNativeSISCourses();
	}
}
