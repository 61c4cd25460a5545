using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace DRABEZAMobile.Tests
{
	/// <summary>A web server on a free 127.0.0.1 port for the tests that load from a URL.</summary>
	public static class LocalServer
	{
		/// <summary>Serves the bodies, one a request, at the path; disposing the listener stops it.</summary>
		public static HttpListener Serve(string path, string contentType, out string url, params string[] bodies) =>
			Serve(path, contentType, Encoding.UTF8, null, out url, bodies);

		/// <summary>Serves the bodies in the encoding; <paramref name="answering"/> runs (on the server's thread) before each answer.</summary>
		public static HttpListener Serve(string path, string contentType, Encoding encoding, Action answering, out string url, params string[] bodies)
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			var prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			url = prefix + path;
			var listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			Task.Run(async () =>
			{
				foreach (var body in bodies)
				{
					var context = await listener.GetContextAsync();
					answering?.Invoke();
					var bytes = encoding.GetBytes(body);
					context.Response.ContentType = contentType;
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
					context.Response.Close();
				}
			});
			return listener;
		}
	}
}
