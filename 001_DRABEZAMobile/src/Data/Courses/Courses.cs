using System;
using System.Threading.Tasks;

namespace DRABEZA.Mobile.Data.Courses
{
	/// <summary>
	/// The course service's credentials, from the settings DRABEZA_COURSES_TOKEN and
	/// DRABEZA_COURSES_PASSWORD (null when unset).
	/// </summary>
	public static class Courses
	{
		public static Task<string> GetCoursesTokenSecretAsync() => Task.FromResult(Environment.GetEnvironmentVariable("DRABEZA_COURSES_TOKEN"));

		public static Task<string> GetCoursesPasswordSecretAsync() => Task.FromResult(Environment.GetEnvironmentVariable("DRABEZA_COURSES_PASSWORD"));
	}
}
