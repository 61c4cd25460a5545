/*
 * Checks the Android platform services reached through the injection container. These are the XML
 * pull parser over every kind of source, the app's local files, Windows-1252 code pages, the
 * sparse log, version info, pixel density, main-thread helpers and CSS font scale. Get starts the
 * test app before resolving a service, so services that need the activity have it. XML tests walk
 * a parser to its end with Walk, and the main-thread test uses OnPool to run a check on a pool
 * thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Services.Base.Essential.SparseLog;
using DRABEZA.Mobile.Services.Common;
using DRABEZA.Mobile.Services.Impl.Android.SparseLog;
using DRABEZA.Mobile.Services.LocalFiles;
using DRABEZA.Mobile.Services.NativeBridge;
using DRABEZA.Mobile.Services.SparseLog;
using DRABEZA.Mobile.Services.XML;
using Shadows;
using Xunit;
using AppSparseLog = DRABEZA.Mobile.Services.Impl.Android.SparseLog.SparseLog;

namespace DRABEZAMobile.Tests
{
	public class PlatformServiceTests
	{
		/// <summary>
		/// One document with a declaration, comments, attributes, escaped text, a CDATA section and
		/// an empty element, used to check what the parser skips and what it keeps.
		/// </summary>
		const string Xml = "<?xml version=\"1.0\"?>\n<!-- head -->\n<root a=\"1\" b=\"x\">\n  <!-- skip -->\n  <item id=\"7\">  hi &amp; bye  </item>\n  <![CDATA[ raw ]]>\n  <empty/>\n</root>\n";

		static T Get<T>() where T : class
		{
			TestApp.Start();
			return Inject.Services.Service<T>();
		}

		[DllImport("libc")]
		static extern int symlink(string target, string linkpath);

		static async Task<List<string>> Walk(IXMLParser parser)
		{
			var seen = new List<string>();
			// Each node is recorded as its type, its name or else its text, and any attributes;
			// the loop ends when Read returns false, which must leave Type at End.
			while (await parser.Read())
				seen.Add(parser.Type + ":" + (parser.Name ?? parser.Text) + (parser.Attributes == null ? "" : string.Concat(parser.Attributes.Select(a => " " + a.Key + "=" + a.Value))));
			Assert.Equal(XMLType.End, parser.Type);
			return seen;
		}

		/// <summary>Runs f on a pool thread (never inlined on the caller, as Task.Run(f).Result may be).</summary>
		static T OnPool<T>(Func<T> f)
		{
			var done = new TaskCompletionSource<T>();
			// QueueUserWorkItem runs f on a pool thread while the caller blocks on the result.
			ThreadPool.QueueUserWorkItem(_ => done.SetResult(f()));
			return done.Task.Result;
		}

		[Fact]
		public async Task XmlParserReadsEverySourceAndWalksTheTree()
		{
			var factory = Get<IXMLParserFactory>();
			var path = Path.GetTempFileName();
			File.WriteAllText(path, Xml);
			// Every factory entry point is fed the same document, so all of them must agree.
			var parsers = new List<IXMLParser>
			{
				await factory.CreateParserForString(Xml),
				await factory.CreateParserForBytes(Encoding.UTF8.GetBytes(Xml)),
				await factory.CreateParserForCharacters(Xml.ToCharArray()),
				await factory.CreateParserForPath(path),
				await factory.CreateParserForStream(new MemoryStream(Encoding.UTF8.GetBytes(Xml))),
			};
			using (LocalServer.Serve("", "text/xml", out var url, Xml))
				parsers.Add(await factory.CreateParserForURL(url));
			foreach (var p in parsers)
				Assert.Equal(new[] { "Element:root a=1 b=x" }, await Walk(p));

			// A document in the encoding the caller names, whatever it declares.
			Get<ICodePageRegistrar>().Register();
			var windows1252 = Encoding.GetEncoding(1252);
			// The server sends Windows-1252 bytes while the declaration claims ISO-8859-1; the
			// euro sign is encoded differently in the two, so it only comes out right if the
			// caller's encoding wins, and registering code pages first makes 1252 available.
			using (LocalServer.Serve("", "text/xml", windows1252, null, out var url, "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><r>café 5 €</r>"))
			{
				var named = await factory.CreateParserForURL(url, windows1252);
				await named.Read();
				Assert.Equal(new[] { "String:café 5 €" }, await Walk(await named.GetParserForElement()));
			}

			var parser = parsers[0];
			// Reset rewinds to the start so the root can be read again.
			await parser.Reset();
			Assert.True(await parser.Read());
			var children = await parser.GetParserForElement();
			// A child parser walks one level down: CDATA becomes trimmed text and the empty
			// element is still listed.
			Assert.Equal(new[] { "Element:item id=7", "String:raw", "Element:empty" }, await Walk(children));
			await children.Reset();
			await children.Read();
			// An element's source comes back as standalone XML with a UTF-8 declaration and its
			// text still escaped.
			Assert.Equal("<?xml version=\"1.0\" encoding=\"UTF-8\"?><item id=\"7\">  hi &amp; bye  </item>", await children.GetSourceOfCurrentElement());
			// Text is trimmed and unescaped when read as a node.
			Assert.Equal(new[] { "String:hi & bye" }, await Walk(await children.GetParserForElement()));

			// Mismatched tags fail when the parser is created, not later.
			await Assert.ThrowsAnyAsync<Exception>(() => factory.CreateParserForString("<a><b></a>"));
		}

		[Fact]
		public async Task XmlParserAnswersNullOffElements()
		{
			var parser = await Get<IXMLParserFactory>().CreateParserForString("<r>text<e/></r>");
			await parser.Read();
			var children = await parser.GetParserForElement();
			// On a text node there is no element to descend into, so GetParserForElement gives
			// null and the source is the text itself.
			await children.Read();
			Assert.Null(await children.GetParserForElement());
			Assert.Equal("text", await children.GetSourceOfCurrentElement());
			await children.Read();
			// An empty element gives a parser with nothing to read.
			Assert.False(await (await children.GetParserForElement()).Read());
			// Reading past the last child leaves no node, so the source and attributes are null.
			await children.Read();
			Assert.Null(await children.GetSourceOfCurrentElement());
			Assert.Null(children.Attributes);
		}

		[Fact]
		public void LocalFilesAnswerFromTheAppFilesFolder()
		{
			var files = Get<ILocalFilesInfo>();
			var root = files.LocalRoot;
			// Local paths live under the files directory of the app data folder and are joined
			// with a slash.
			Assert.Equal(Path.Combine(ShadowApplication.DataRoot, "files"), root);
			Assert.Equal(root + "/a/b", files.GetLocalFilePath("a/b"));
			// A unique folder name keeps runs from seeing each other's files.
			var dir = files.GetLocalFilePath("lf" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir + "/sub");
			File.WriteAllText(dir + "/f.txt", "x");
			// symlink is the libc call and returns 0 on success.
			Assert.Equal(0, symlink(dir + "/f.txt", dir + "/link"));

			Assert.True(files.Exists(dir) && files.IsDirectory(dir) && !files.IsFile(dir));
			Assert.True(files.Exists(dir + "/f.txt") && files.IsFile(dir + "/f.txt") && !files.IsDirectory(dir + "/f.txt"));
			Assert.False(files.Exists(dir + "/none"));
			// Entries come back as full paths and include the link and the subfolder; they are
			// sorted ordinally so the check does not depend on listing order.
			Assert.Equal(new[] { dir + "/f.txt", dir + "/link", dir + "/sub" }, files.GetEntries(dir).OrderBy(e => e, StringComparer.Ordinal));
			Assert.Equal(root, files.GetParent(dir));
			Assert.False(files.IsLink(dir + "/f.txt"));
			Assert.True(files.IsLink(dir + "/link"));
			// A path through '..' counts as a link even though it ends at a regular file.
			Assert.True(files.IsLink(dir + "/sub/../f.txt"));
		}

		[Fact]
		public void CodePagesDecodeWindows1252()
		{
			var registrar = Get<ICodePageRegistrar>();
			registrar.Register();
			// Registering twice must be harmless.
			registrar.Register();
			var euro = new byte[] { 0x80 };
			Assert.Equal("€", Encoding.GetEncoding(1252).GetString(euro));
			Assert.Equal("€", Get<ICodePageRetriever>().Windows1252.GetString(euro));
			var ring = Get<INative1252CoderRingProvider>();
			// The coder ring maps a byte to its Windows-1252 character; 0x141 gives the same 'A'
			// as 0x41, so only the low eight bits count.
			Assert.Equal('€', ring.ToChar(0x80));
			Assert.Equal('A', ring.ToChar(0x41));
			Assert.Equal('A', ring.ToChar(0x141));
		}

		[Fact]
		public void SparseLogIsNamedOnTheHandedContext()
		{
			TestApp.Start();
			var main = ShadowApplication.LaunchMain();
			var provider = Inject.Services.Get<ISparseLogProvider>();
			// The provider takes its context from the container's initialization object, here the
			// launched main activity.
			var log = Assert.IsType<AppSparseLog>(provider.LogWithName("x"));

			Assert.Equal("x", log.LogName);
			Assert.Same(main, log.Context);
			// The folder path is read through a non-public method of the base class; Android names
			// a private app directory with an app_ prefix.
			var folder = (string)typeof(BaseSparseLog).GetMethod("GetSparseLogPath", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(log, null);
			Assert.Equal(Path.Combine(ShadowApplication.DataRoot, "app_SparseLog"), folder);
			Assert.True(Directory.Exists(folder));
			// A null name gives no log.
			Assert.Null(provider.LogWithName(null));
		}

		[Fact]
		public void SparseLogProviderLetsGoOfItsContextForANonContext()
		{
			var provider = new SparseLogProvider();
			provider.addInitializationObject(TestApp.Start());
			// A later non-context initialization object drops the earlier context, after which no
			// log can be made.
			provider.addInitializationObject("not a context");
			Assert.Null(provider.LogWithName("x"));
		}

		[Fact]
		public void VersionInfoComesFromTheManifest()
		{
			var version = Get<IVersionInfo>();
			// The expected values are read from the manifest copied beside the app assembly.
			var manifest = XDocument.Load(Path.Combine(Path.GetDirectoryName(new Uri(typeof(mobile.Android.Application).Assembly.CodeBase).LocalPath), "AndroidManifest.xml")).Root;
			XNamespace android = "http://schemas.android.com/apk/res/android";
			Assert.Equal((string)manifest.Attribute(android + "versionName"), version.VersionNumber);
			Assert.Equal((string)manifest.Attribute(android + "versionCode"), version.BuildNumber);
		}

		[Fact]
		public void DpAndPxFollowThe320DpiScreen()
		{
			// At 320 dpi one dp is two pixels: 10 dp gives 20 px and 15 px gives 7.5 dp, while
			// 10.4 dp gives 20.8 and the expected 20 shows that whole pixels are truncated.
			var calc = Get<IDensityIndependenttPixelToRawPixelsCalculator>();
			Assert.Equal(20, calc.PXInX(10));
			Assert.Equal(10, calc.DPInY(20));
			Assert.Equal(7.5, calc.DPInX(15));
			Assert.Equal(20, calc.PXInY(10.4));
		}

		[Fact]
		public void MainThreadHelpersKnowAndReachTheMainThread()
		{
			var tester = Get<IMainThreadTester>();
			var runner = Inject.Services.Service<INativeBridgeFactory>().NativeBridge.SyncRunner;
			var ran = new List<string>();

			// Do queues its action even from the main thread, so it has not run by the first
			// check.
			Inject.Services.Service<IInvokeOnMain>().Do(() => ran.Add("do " + tester.IsMainThread));
			// SyncRunner runs inline when it is already on the main thread.
			runner.Run(() => ran.Add("inline " + runner.IsMainThread));
			Assert.True(tester.IsMainThread);
			// From a pool thread both helpers report that they are not on the main thread.
			Assert.False(OnPool(() => tester.IsMainThread || runner.IsMainThread));
			// Run from a pool thread posts to the main thread instead of running where it is
			// called.
			OnPool(() => { runner.Run(() => ran.Add("queued " + tester.IsMainThread)); return 0; });
			Assert.Equal(new[] { "inline True" }, ran);

			// Idling the main loop runs the queued actions in posting order.
			TestApp.Idle();
			Assert.Equal(new[] { "inline True", "do True", "queued True" }, ran);
		}

		[Fact]
		public void CssFontScaleIsMedium() => Assert.Equal("medium", Get<ISysConstants>().CSSFontScale);
	}
}
