// Stand-in for the Android OS: starts the app assembly given on the command line.
using System;

namespace AndroidHost
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Console.Error.WriteLine("usage: AndroidHost.exe <app dll>");
			return 2;
		}
	}
}
