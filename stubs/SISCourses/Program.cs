// Stand-in for the course catalogue SOAP web service: the command line.
using System;

namespace SISCourses
{
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length < 3)
			{
				Console.Error.WriteLine("usage: mono SISCourses.exe <port> <token> <password> [dataFile]");
				return 2;
			}
			var service = CourseService.Start(int.Parse(args[0]), args[1], args[2], args.Length > 3 ? args[3] : null);
			Console.WriteLine($"SISCourses listening on {service.Url} (type quit or close stdin to stop)");
			string line;
			while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			{
			}
			service.Stop();
			return 0;
		}
	}
}
