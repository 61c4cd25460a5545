// Stand-in for the course catalogue SOAP web service.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace SISCourses
{
	/// <summary>
	/// SOAP 1.1 server (document/literal wrapped) on 127.0.0.1 answering the catalogue operations from
	/// its data file. Data elements are named as the service's types; a field missing on an element is
	/// taken from the request's semester, from the enclosing school/department, or from an attribute of
	/// the same name (any case) on the element or an enclosing one.
	/// </summary>
	public class CourseService
	{
		static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Svc = "http://courses.example/", Typ = "http://courses.drabeza.edu/";

		// Element order of each type, as the client reads it.
		static readonly Dictionary<string, string[]> Fields = new Dictionary<string, string>
		{
			["Building"] = "Code Name ShortName Area ID Latitude Longitude",
			["School"] = "Code Name URL",
			["Departments"] = "SchoolCode DepartmentCode Semester DepartmentName ShortName Header URL CampusBox SortSemester",
			["Course"] = "SortSemester DisplaySemester SchoolCD SchoolName DeptCD Departmentname RelatedCourses CourseAttributes CourseSections CourseCD CourseURL CourseNumber CourseTitle Description Credits",
			["Curriculum"] = "FrequencyOffered SortSemester DisplaySemester SchoolCD SchoolName DeptCD Departmentname RelatedCourses CourseAttributes CourseCD CourseURL CourseNumber CourseTitle Description Credits",
			["CourseSection"] = "coursenumber Section SectionType secdescr SectionTitle day bldg room StartTime endtime instr examcode examdesc examstart examend departmentname deptsname EnrollCnt EnrollLimit WaitCnt finalExam finalExamLocation AltExamLoc AltExamRoom AltExamBldgName subsemester subsemcode displaysemester sortsemester Instructors RoomSchedule SyllabusURL",
			["RelatedCourses"] = "sameasschoolcd sameasdeptcd sameascrsno",
			["CourseAttributes"] = "Shortname FullName ATTROwnerShortName ATTROwnerFullName ATTRGroup PrintCd Title",
			["Instructors"] = "teacherName IsPrimary",
			["RoomSchedule"] = "BuildingName Day Bldg Room StartTime Endtime",
		}.ToDictionary(p => p.Key, p => p.Value.Split(' '));

		// Array fields and the type of their items.
		static readonly Dictionary<string, string> Arrays = new Dictionary<string, string>
		{
			["RelatedCourses"] = "RelatedCourses", ["CourseAttributes"] = "CourseAttributes", ["CourseSections"] = "CourseSection",
			["Instructors"] = "Instructors", ["RoomSchedule"] = "RoomSchedule",
		};

		readonly HttpListener listener = new HttpListener();
		readonly XElement data;
		readonly string token, password;

		CourseService(int port, string token, string password, XElement data)
		{
			Url = $"http://127.0.0.1:{port}/SISCourses.asmx";
			this.token = token;
			this.password = password;
			this.data = data;
			listener.Prefixes.Add($"http://127.0.0.1:{port}/");
		}

		/// <summary>The address to give the client (any path on the port is answered).</summary>
		public string Url { get; }

		/// <summary>Starts serving; port 0 picks a free port. The data file defaults to courses.xml beside this assembly
		/// (its original place, also when a test runner shadow-copies it).</summary>
		public static CourseService Start(int port, string token, string password, string dataFile = null)
		{
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			dataFile = dataFile ?? Path.Combine(Path.GetDirectoryName(new Uri(typeof(CourseService).Assembly.CodeBase).LocalPath), "courses.xml");
			var service = new CourseService(port, token, password, XElement.Load(dataFile));
			service.listener.Start();
			new Thread(service.Serve) { IsBackground = true, Name = "SISCourses" }.Start();
			return service;
		}

		public void Stop() => listener.Close();

		void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				Answer(context);
			}
		}

		void Answer(HttpListenerContext context)
		{
			string op = context.Request.HttpMethod;
			int status = 200;
			XElement body;
			try
			{
				if (op != "POST")
					throw new NotSupportedException("Only SOAP 1.1 POSTs are answered.");
				var call = XElement.Load(context.Request.InputStream).Element(Soap + "Body").Elements().First();
				op = call.Name.LocalName;
				string Arg(string name) => (string)call.Element(Svc + name);
				if (call.Name.Namespace != Svc)
					throw new NotSupportedException($"Unknown operation {call.Name}.");
				if (Arg("ApplicationToken") != token || Arg("ApplicationPwd") != password)
					throw new UnauthorizedAccessException("Invalid ApplicationToken or ApplicationPwd.");
				body = new XElement(Svc + (op + "Response"), new XAttribute("xmlns", Svc.NamespaceName), new XElement(Svc + (op + "Result"), Result(op, Arg)));
			}
			catch (Exception e)
			{
				status = 500;
				var code = e is UnauthorizedAccessException || e is NotSupportedException ? "soap:Client" : "soap:Server";
				body = new XElement(Soap + "Fault", new XElement("faultcode", code), new XElement("faultstring", e.Message), new XElement("detail"));
			}
			var envelope = new XElement(Soap + "Envelope",
				new XAttribute(XNamespace.Xmlns + "soap", Soap), new XAttribute(XNamespace.Xmlns + "t", Typ), new XElement(Soap + "Body", body));
			var stream = new MemoryStream();
			using (var w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
				envelope.Save(w);
			try
			{
				context.Response.StatusCode = status;
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.ContentLength64 = stream.Length;
				context.Response.OutputStream.Write(stream.GetBuffer(), 0, (int)stream.Length);
				context.Response.Close();
			}
			catch (Exception)
			{
			}
			Console.WriteLine($"[SISCourses] {op} {status}");
		}

		object Result(string op, Func<string, string> arg)
		{
			var sem = arg("SortSemester") ?? (string)data.Attribute("current");
			switch (op)
			{
				case "GetCurrentSemester":
					return sem;
				case "GetSemesterList":
					return Semesters(s => true);
				case "GetSemesterListSince":
					return Semesters(s => string.CompareOrdinal(s, sem) >= 0);
				case "GetSchools":
					return data.Elements("School").Select(s => Item(Svc, "School", s, sem));
				case "GetBuildingList":
					return data.Elements("Building").Select(b => Item(Svc, "Building", b, sem));
				case "GetDepartments":
					sem = arg("Semester");
					return data.Elements("School").Where(s => (string)s.Attribute("Code") == arg("SchoolCd"))
						.Elements("Departments").Select(d => Item(Svc, "Departments", d, sem));
				case "GetCoursesByDept":
				case "GetCoursesByDeptBasic":
				case "GetCoursesByDeptForCurrentSemester":
					return Courses(arg, sem).SelectMany(c => c.Elements("CourseSection").Where(x => Offered(x, sem)))
						.Select(x => Item(Svc, "CourseSection", x, sem));
				case "GetCoursesByCourseNumbyASemester":
				case "GetCourseByCourseNumForCurrentSemester":
					return Courses(arg, sem).Where(c => (string)c.Attribute("CourseNumber") == arg("CrsNum")).Select(c => Item(Svc, "Course", c, sem));
				case "GetCurriculumbyDeptbyASemester":
				case "GetCurriculumByDeptForCurrentSemester":
					return Courses(arg, sem).Select(c => Item(Svc, "Curriculum", c, sem));
				default:
					throw new NotSupportedException($"Server did not recognize the operation {op}.");
			}
		}

		/// <summary>The department's courses with a section in the semester.</summary>
		IEnumerable<XElement> Courses(Func<string, string> arg, string sem) => data.Elements("School")
			.Where(s => (string)s.Attribute("Code") == arg("SchoolCd")).Elements("Departments")
			.Where(d => (string)d.Attribute("DepartmentCode") == arg("DeptCd")).Elements("Course")
			.Where(c => c.Elements("CourseSection").Any(x => Offered(x, sem)));

		/// <summary>An element without "sem" belongs to every semester; else to those it lists.</summary>
		static bool Offered(XElement x, string sem) => ((string)x.Attribute("sem"))?.Split(' ').Contains(sem) ?? true;

		/// <summary>The semester list as a DataSet (one table, columns sortsem and dispsem): schema then diffgram.</summary>
		IEnumerable<XElement> Semesters(Func<string, bool> take)
		{
			var set = new DataSet("Semesters");
			var table = set.Tables.Add("Semester");
			table.Columns.Add("sortsem");
			table.Columns.Add("dispsem");
			foreach (var s in data.Elements("Semester").Where(s => take((string)s.Attribute("sort"))))
				table.Rows.Add((string)s.Attribute("sort"), (string)s.Attribute("disp"));
			set.AcceptChanges();
			var schema = new StringWriter();
			var diffgram = new StringWriter();
			set.WriteXmlSchema(schema);
			set.WriteXml(diffgram, XmlWriteMode.DiffGram);
			return new[] { XElement.Parse(schema.ToString()), XElement.Parse(diffgram.ToString()) };
		}

		XElement Item(XNamespace ns, string type, XElement src, string sem) =>
			new XElement(ns + type, Fields[type].Select(f => Value(src, f, sem) is object v ? new XElement(Typ + f, v) : null));

		object Value(XElement src, string field, string sem)
		{
			if (Arrays.TryGetValue(field, out var type))
				return src.Elements(type).Where(x => Offered(x, sem)).Select(x => Item(Typ, type, x, sem));
			var school = src.AncestorsAndSelf("School").FirstOrDefault();
			var dept = src.AncestorsAndSelf("Departments").FirstOrDefault();
			switch (field.ToLowerInvariant())
			{
				case "sortsemester":
					return sem;
				case "displaysemester":
				case "semester":
					return (string)data.Elements("Semester").FirstOrDefault(s => (string)s.Attribute("sort") == sem)?.Attribute("disp");
				case "schoolcd":
				case "schoolcode":
					return (string)school?.Attribute("Code");
				case "schoolname":
					return (string)school?.Attribute("Name");
				case "deptcd":
					return (string)dept?.Attribute("DepartmentCode");
				case "deptsname":
					return (string)dept?.Attribute("ShortName");
				case "coursecd":
					return $"{dept?.Attribute("DepartmentCode")?.Value} {src.Attribute("CourseNumber")?.Value}";
				case "instr":
					return (string)src.Elements("Instructors").FirstOrDefault(i => (string)i.Attribute("IsPrimary") == "Y")?.Attribute("teacherName");
			}
			return src.AncestorsAndSelf().Attributes().FirstOrDefault(a => a.Name.LocalName.Equals(field, StringComparison.OrdinalIgnoreCase))?.Value;
		}
	}
}
