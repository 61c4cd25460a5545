/*
 * Declares the course catalogue as a chain of asynchronous lookups: each level fetches the level
 * below it, from semester to schools to departments to courses to sections. A section holds its
 * instructors, attributes and schedule lines as lists of strings, its location, exam, enrollment
 * and waitlist as text, and a map location with numeric coordinates. These interfaces differ from
 * the same-named ones in the Raw namespace.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DRABEZA.Mobile.Web.Courses
{
	/// <summary>
	/// The course catalogue: semesters, then schools, departments, courses and sections.
	/// </summary>
	public interface ICoursesProvider
	{
		Task<IEnumerable<ISemester>> GetSemesters();
	}

	public interface ISemester
	{
		string Name { get; }
		Task<IEnumerable<ISchool>> GetSchoolsAsync();
	}

	public interface ISchool
	{
		string Name { get; }
		Task<IEnumerable<IDepartment>> GetDepartments();
	}

	public interface IDepartment
	{
		string Name { get; }
		string Code { get; }
		Task<IEnumerable<ICourse>> GetCourses();
	}

	public interface ICourse
	{
		string Code { get; }
		string TitleCode { get; }
		string Name { get; }
		string Description { get; }
		Task<IEnumerable<ISection>> GetSections();
	}

	public interface ISection
	{
		IEnumerable<string> Instructors { get; }
		IEnumerable<string> Attributes { get; }
		IEnumerable<string> Schedule { get; }
		string Location { get; }
		IMapLocationOption MapLocation { get; }
		string Exam { get; }
		string Enrolled { get; }
		string Waitlist { get; }
		string Subsemester { get; }
	}

	public interface IMapLocationOption
	{
		string TitleCode { get; }
		string BuildingName { get; }
		double Latitude { get; }
		double Longitude { get; }
	}

	/// <summary>
	/// A placeholder entry that stands for a failed call.
	/// </summary>
	public interface IError
	{
		Exception Exception { get; }
	}
}
