using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Web.Courses;
using DRABEZA.Mobile.Web.Courses.Raw;
using Shadows;
using SISCourses;
using Xunit;
using ICourse = DRABEZA.Mobile.Web.Courses.ICourse;

namespace DRABEZAMobile.Tests
{
	/// <summary>
	/// The course chain as the app joins it, against the stand-in service (stubs/SISCourses, its courses.xml)
	/// started here on a free 127.0.0.1 port; the settings point the app at it before every call.
	/// </summary>
	public class CourseTests : IDisposable
	{
		const string Token = "test-token", Password = "test-password";
		/// <summary>
		/// xUnit builds a new instance for every test, so each test gets a fresh service on a port
		/// that Start picks when given 0.
		/// </summary>
		readonly CourseService service = CourseService.Start(0, Token, Password);

		public CourseTests()
		{
			Point(Password);
			TestApp.Start();
		}

		public void Dispose() => service.Stop();

		void Point(string password)
		{
			Environment.SetEnvironmentVariable("DRABEZA_COURSES_URL", service.Url);
			Environment.SetEnvironmentVariable("DRABEZA_COURSES_TOKEN", Token);
			Environment.SetEnvironmentVariable("DRABEZA_COURSES_PASSWORD", password);
		}

		static Task<IEnumerable<ISemester>> Semesters() => Inject.Services.Get<ICoursesProvider>().GetSemesters();

		/// <summary>MATH 131 of Fall 2024: two sections, the second in a building the building list lacks.</summary>
		static async Task<ICourse> Calculus()
		{
			var school = (await (await Semesters()).First(s => s.Name == "Fall 2024").GetSchoolsAsync()).First(s => s.Name == "Arts and Sciences");
			var math = (await school.GetDepartments()).First(d => d.Code == "MATH");
			return (await math.GetCourses()).Single(c => c.Code == "MATH 131");
		}

		[Fact]
		public async Task SemestersAreNamedFromTheirDisplayCodes()
		{
			Assert.Equal(new[] { "Fall 2024", "Spring 2025" }, (await Semesters()).Select(s => s.Name));
		}

		[Fact]
		public async Task SchoolsDepartmentsAndCoursesOfASemester()
		{
			var spring = (await Semesters()).Single(s => s.Name == "Spring 2025");
			var schools = await spring.GetSchoolsAsync();
			Assert.Equal(new[] { "Arts and Sciences", "Engineering" }, schools.Select(s => s.Name));
			var departments = await schools.Last().GetDepartments();
			Assert.Equal(new[] { "CSE:Computer Science", "MEMS:Mechanical Engineering" }, departments.Select(d => $"{d.Code}:{d.Name}"));

			// CSE 131 has two sections, and the data lists 247 first.
			var courses = await departments.First().GetCourses();
			Assert.Equal(new[] { "CSE 131|CSE 131 • SP2025|Introduction to Computer Science", "CSE 247|CSE 247 • SP2025|Data Structures" },
				courses.Select(c => $"{c.Code}|{c.TitleCode}|{c.Name}"));
		}

		[Fact]
		public async Task SectionsShowInstructorsAttributesScheduleAndCounts()
		{
			var sections = (await (await Calculus()).GetSections()).ToList();

			Assert.Equal(2, sections.Count);
			var first = sections[0];
			Assert.Equal(new[] { "Zhou, Lin", "Adams, Ruth" }, first.Instructors);
			Assert.Equal(new[] { "Analytic Reasoning", "Quantitative Analysis" }, first.Attributes);
			// The schedule lists one day and then one time range per meeting, so three meetings
			// give six entries.
			Assert.Equal(new[] { "Mon", "10:00A - 10:50A", "Wed", "10:00A - 10:50A", "Fri", "10:00A - 10:50A" }, first.Schedule);
			Assert.Equal(new[] { "Hartley 101", "45 / 50", "3", "Final: Dec 12 10:30A-12:30P", "Full Term" },
				new[] { first.Location, first.Enrolled, first.Waitlist, first.Exam, first.Subsemester });
			Assert.Equal(new[] { "Annex 3", "20 / 20", "7", "First Half" },
				new[] { sections[1].Location, sections[1].Enrolled, sections[1].Waitlist, sections[1].Subsemester });
		}

		/// <summary>The first read answers the placeholder and starts the fetch; the next read after DescriptionUpdated.</summary>
		static async Task<string> FetchedDescription(ICourse course)
		{
			// The handler is attached before the first read, so an update raised during that read
			// is not missed. TrySetResult lets the event fire again without throwing.
			var updated = new TaskCompletionSource<bool>();
			Assert.IsType<DRABEZA.Mobile.Services.Web.Impl.Android.Courses.Course>(course).DescriptionUpdated += () => updated.TrySetResult(true);

			Assert.Equal("Loading Description...", course.Description);
			// The 10 s delay turns a missing update into a failed assert instead of a hung test.
			Assert.Same(updated.Task, await Task.WhenAny(updated.Task, Task.Delay(10000)));
			return course.Description;
		}

		[Fact]
		public async Task DescriptionLoadsOnFirstReadAndIsThereOnTheNext()
		{
			Assert.Equal("Limits, derivatives and integrals of functions of one variable.", await FetchedDescription(await Calculus()));
		}

		[Fact]
		public async Task MapLocationTakesTheBuildingsCoordinates()
		{
			var sections = (await (await Calculus()).GetSections()).ToList();

			var hartley = sections[0].MapLocation;
			Assert.Equal("MATH 131 • FL2024 • Hartley 101", hartley.TitleCode);
			Assert.Equal("Hartley", hartley.BuildingName);
			Assert.Equal((40.1012, -75.2034), (hartley.Latitude, hartley.Longitude));
			// "Annex" is not in the building list.
			var annex = sections[1].MapLocation;
			// A building missing from the list gives NaN for both coordinates, not zero.
			Assert.True(double.IsNaN(annex.Latitude) && double.IsNaN(annex.Longitude));

			// Read first on the UI thread (its awaits come back to the main looper, which waits here), in a comma-decimal locale.
			var onUi = sections[0].MapLocation;
			var read = (double.NaN, double.NaN);
			// The first read of this MapLocation happens inside the thread. Because de-DE writes
			// 40.1012 as 40,1012, reading the coordinates by the thread's culture would not give
			// the expected numbers.
			var ui = new Thread(() =>
			{
				SynchronizationContext.SetSynchronizationContext(new TestApp.LooperContext());
				Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
				read = (onUi.Latitude, onUi.Longitude);
			});
			ui.Start();
			// The time limit on Join makes a deadlock with the main looper fail the assert rather
			// than hang the run.
			Assert.True(ui.Join(5000), "the read waits for the main looper");
			Assert.Equal((40.1012, -75.2034), read);
		}

		[Fact]
		public async Task AWrongPasswordGivesOneErrorSemesterCarryingTheLoggedFault()
		{
			Point("wrong");
			// With the wrong password the whole semester list is one item, an IError whose
			// Exception is the SoapException.
			var semester = Assert.Single(await Semesters());

			var fault = Assert.IsType<SoapException>(Assert.IsAssignableFrom<IError>(semester).Exception);
			Assert.Contains("Invalid ApplicationToken", fault.Message);
			// The fault message is also written to the log.
			Assert.Contains(ShadowLog.Lines, line => line.Contains(fault.Message));
			Assert.Empty(await semester.GetSchoolsAsync());
		}

		[Fact]
		public async Task WithTheServiceDownEachLevelAnswersItsPlaceholder()
		{
			var semester = (await Semesters()).First();
			var school = (await semester.GetSchoolsAsync()).First();
			var department = (await school.GetDepartments()).First();
			var course = (await department.GetCourses()).First();
			// Stop closes the listener, and the items fetched above are then asked for their
			// children again.
			service.Stop();

			Assert.IsAssignableFrom<IError>(Assert.Single(await Semesters()));
			// Each level answers with one placeholder item carrying its own message instead of
			// throwing.
			Assert.Equal("There was an error retrieving school list.", Assert.Single(await semester.GetSchoolsAsync()).Name);
			Assert.Equal("Unable to Get Department List", Assert.Single(await school.GetDepartments()).Name);
			Assert.Equal("Error retrieving course list.", Assert.Single(await department.GetCourses()).Name);
			Assert.Equal("Error loading course description!", await FetchedDescription(course));
		}

		[Fact]
		public void TheRawClientReachesTheServiceAtTheSettingsAddress()
		{
			// The raw SOAP client takes its Url from the settings and is given the token and
			// password on each call.
			var client = Inject.Services.Get<ISISCoursesNativeProvider>().GetNativeSISCourses();

			Assert.Equal(service.Url, ((SoapHttpClientProtocol)client).Url);
			// The codes A and E come straight from the Code attribute of the School elements in
			// the data.
			Assert.Equal(new[] { "A:Arts and Sciences", "E:Engineering" }, client.GetSchools(Token, Password).Select(s => $"{s.Code}:{s.Name}"));
		}
	}
}
