/*
 * Checks the Android analytics logger built on the Flurry binding: keyed initialisation, event and
 * exception reporting, session tracking, performance calls, the bound Java enum and the publisher
 * segmentation callback. Each test registers the container modules and a fresh helper and logger,
 * resets the ShadowFlurry recorder and sets the API key in an environment variable. Dispose
 * restores that variable to the value saved at construction. Android components are made through
 * JNI so their Java and managed halves exist as the runtime would create them. Results are read
 * back from ShadowFlurry or from printed output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using Com.Flurry.Android;
using DRABEZA.Mobile.Inject;
using DRABEZA.Mobile.Inject.Android;
using DRABEZA.Mobile.Inject.Android.Essential;
using DRABEZA.Mobile.Inject.Shared;
using DRABEZA.Mobile.Services.FlurryLogger;
using DRABEZA.Mobile.Services.Impl.Android.FlurryLogger;
using DRABEZA.Mobile.Services.Impl.Shared.FlurryLogger;
using Shadows;
using Xunit;

namespace DRABEZAMobile.Tests
{
	public class FlurryTests : IDisposable
	{
		/// <summary>
		/// The environment variable the logger reads its API key from; tests set it, clear it and
		/// restore it.
		/// </summary>
		const string KeySetting = "DRABEZA_FLURRY_API_KEY";
		/// <summary>
		/// Captured at construction so Dispose can put the original value back.
		/// </summary>
		readonly string savedKey = Environment.GetEnvironmentVariable(KeySetting);
		readonly IFlurryLog flurry;

		/// <summary>The modules as Application.OnCreate orders them and the log MainActivity adds before any event, then a new
		/// helper and logger (the helper keeps "initialised" per process) and a fresh SDK, so each test starts as a new process would.</summary>
		public FlurryTests()
		{
			SharedInject.Init();
			AndroidInject.Init();
			AndroidEssential.Init();
			Inject.Services.Assign<FlurryLogHelper>();
			Inject.Services.Assign<FlurryLogger>();
			flurry = Inject.Services.Service<IFlurryLog>();
			// Clears whatever earlier tests built or logged on the shadow agent.
			ShadowFlurry.Reset();
			Environment.SetEnvironmentVariable(KeySetting, "test-key");
		}

		public void Dispose()
		{
			// Resets the shadow again and restores the key, so one test's agent or key never
			// reaches the next.
			ShadowFlurry.Reset();
			Environment.SetEnvironmentVariable(KeySetting, savedKey);
		}

		/// <summary>A component made as Android makes one: the Java object first, then its managed peer.</summary>
		static T Create<T>(string jniClass) where T : class, IJavaObject =>
			Java.Lang.Object.GetObject<T>(JNIEnv.StartCreateInstance(jniClass, "()V"), JniHandleOwnership.TransferLocalRef);

		/// <summary>
		/// Builds the app's Application class through its Java constructor, so Initialize gets a
		/// real context.
		/// </summary>
		static mobile.Android.Application App() => Create<mobile.Android.Application>("mobile/android/Application");

		[Fact]
		public async Task InitializeBuildsTheAgentOrFaults()
		{
			var app = App();
			// Initialize needs exactly one context: passing none or two is an ArgumentException.
			await Assert.ThrowsAsync<ArgumentException>(() => flurry.Initialize());
			await Assert.ThrowsAsync<ArgumentException>(() => flurry.Initialize(app, app));
			// With no key set, initialisation fails with InvalidOperationException and the agent
			// is never built.
			Environment.SetEnvironmentVariable(KeySetting, null);
			await Assert.ThrowsAsync<InvalidOperationException>(() => flurry.Initialize(app));
			Assert.False(ShadowFlurry.Built);

			Environment.SetEnvironmentVariable(KeySetting, "test-key");
			await flurry.Initialize(app);

			Assert.True(ShadowFlurry.Built);
			Assert.Equal("test-key", ShadowFlurry.ApiKey);
			Assert.Same(app, ShadowFlurry.Context);
			// The agent is built with these fixed options; performanceMetrics 3 matches the
			// shipped value of FlurryPerformance.All.
			Assert.Equal(new Dictionary<string, object>
			{
				["dataSaleOptOut"] = false, ["captureUncaughtExceptions"] = true, ["includeBackgroundSessionsInMetrics"] = true,
				["logLevel"] = (int)Android.Util.LogPriority.Verbose, ["performanceMetrics"] = 3, ["reportLocation"] = false,
			}, ShadowFlurry.Options);
		}

		[Fact]
		public async Task EventsAreRecordedAfterInitializeAndDroppedBefore()
		{
			// An event sent before Initialize is not recorded, only printed as dropped;
			// TestApp.Printed captures that output.
			var early = TestApp.Printed(() => flurry.FlurryEvent("early"));
			await flurry.Initialize(App());
			var logged = TestApp.Printed(() => flurry.FlurryEvent("x"));

			Assert.Contains("dropped event: early", early);
			Assert.Contains("Successfully logged flurry event: x", logged);
			Assert.Equal(new[] { "x" }, ShadowFlurry.Events.Select(e => e.Name));
		}

		[Fact]
		public async Task ExceptionsAreRecordedWithTheirDetails()
		{
			await flurry.Initialize(App());
			Exception thrown = null;
			try
			{
				throw new InvalidOperationException("boom");
			}
			catch (Exception e)
			{
				thrown = e;
			}

			flurry.FlurryException(thrown);
			// An AggregateException is reported leaf by leaf, including the leaves of a nested
			// aggregate, so this call yields two events, one per inner type, and none for the
			// aggregates themselves.
			flurry.FlurryException(new AggregateException(new ArgumentException("a"), new AggregateException(new FormatException("b"))));
			// A string is logged as an event of that name rather than as an exception.
			flurry.FlurryException("not an exception");

			var events = ShadowFlurry.Events;
			Assert.Equal(new[] { "Application Exception", "Application Exception", "Application Exception", "not an exception" }, events.Select(e => e.Name));
			// Each exception event carries its type name, message and stack trace as parameters.
			Assert.Equal(new Dictionary<string, string> { ["Type"] = "InvalidOperationException", ["Message"] = "boom", ["StackTrace"] = thrown.StackTrace }, events[0].Params);
			Assert.Equal(new[] { "ArgumentException", "FormatException" }, events.Skip(1).Take(2).Select(e => e.Params["Type"]));
		}

		[Fact]
		public void SessionsOpenAndCloseForOneActivityOnly()
		{
			// A plain Activity made through JNI, as Android would create it.
			var activity = Create<Activity>("android/app/Activity");

			flurry.Start(activity);
			Assert.Same(activity, Assert.Single(ShadowFlurry.OpenSessions));
			// Start with no argument or two, and End with a non-activity, are ignored; only a
			// single activity argument opens or closes a session.
			flurry.Start();
			flurry.Start(activity, activity);
			flurry.End("activity");
			Assert.Single(ShadowFlurry.OpenSessions);
			flurry.End(activity);

			Assert.Empty(ShadowFlurry.OpenSessions);
			// The closed session stays on record with the activity as its context.
			Assert.Same(activity, Assert.Single(ShadowFlurry.Sessions).Context);
		}

		[Fact]
		public void PerformanceCallsAndFlagsReachTheJavaSide()
		{
			FlurryPerformance.ReportLaunched();
			FlurryPerformance.ReportFullyDrawn();
			new FlurryPerformance.HttpLogger().LogEvent("courses", "http://127.0.0.1/courses", 200, "GET");
			new FlurryPerformance.ResourceLogger().LogEvent("start");
			// Captures the flags before changing them, so the test checks both their shipped
			// values and that they can be set.
			var shipped = new[] { FlurryPerformance.All, FlurryPerformance.ColdStart, FlurryPerformance.None, FlurryPerformance.ScreenTime };
			FlurryPerformance.All = 7;
			FlurryPerformance.ColdStart = 4;
			FlurryPerformance.None = -1;
			FlurryPerformance.ScreenTime = 8;

			Assert.Equal(new[] { 3, 1, 0, 2 }, shipped);
			Assert.Equal(new[] { 7, 4, -1, 8 }, new[] { FlurryPerformance.All, FlurryPerformance.ColdStart, FlurryPerformance.None, FlurryPerformance.ScreenTime });
			// Each static call reaches the Java side once, recorded with its arguments in call
			// order.
			Assert.Equal(new[] { "reportLaunched", "reportFullyDrawn", "http courses http://127.0.0.1/courses 200 GET", "resource start" }, ShadowFlurry.Performance);
		}

		[Fact]
		public void EventRecordStatusIsTheJavaEnum()
		{
			var values = FlurryEventRecordStatus.Values();

			// The binding exposes the Java enum's eight constants, each the same object that
			// ValueOf returns for its name.
			Assert.Equal(8, values.Length);
			Assert.All(values, v => Assert.Same(v, FlurryEventRecordStatus.ValueOf(v.ToString())));
			Assert.Same(values[6], FlurryEventRecordStatus.KFlurryEventRecorded);
			Assert.Equal("kFlurryEventFailed", FlurryEventRecordStatus.KFlurryEventFailed.ToString());
			// An unknown name raises the Java IllegalArgumentException, which surfaces as a
			// Java.Lang.Exception.
			Assert.StartsWith("java.lang.IllegalArgumentException", Assert.Throws<Java.Lang.Exception>(() => FlurryEventRecordStatus.ValueOf("recorded")).Message);
		}

		/// <summary>
		/// Registered under a Java name so Create can start the Java object and get this managed
		/// peer.
		/// </summary>
		[Register("tests/FetchListener")]
		sealed class FetchListener : Java.Lang.Object, FlurryPublisherSegmentation.IFetchListener
		{
			public readonly List<IDictionary<string, string>> Fetched = new List<IDictionary<string, string>>();

			/// <summary>
			/// The handle constructor lets GetObject wrap the Java instance that Create makes.
			/// </summary>
			public FetchListener(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
			{
			}

			public void OnFetched(IDictionary<string, string> p0) => Fetched.Add(p0);
		}

		[Fact]
		public void EveryConnectorOfTheBindingResolvesByItsAssemblyQualifiedName()
		{
			// Gathers the connector named in each method's Register attribute, keeping only those
			// with a colon; the part after the colon names the managed type to resolve.
			var binding = typeof(FlurryAgent).Assembly;
			// FlurryPrivacySession.Callback is left out: nothing in the binding or the app takes one, and no Invoker of it is bound.
			var connectors = binding.GetTypes().Where(t => t != typeof(IFlurryPrivacySessionCallback))
				.SelectMany(t => t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Select(m => m.GetCustomAttribute<RegisterAttribute>()?.Connector).Where(c => c != null && c.Contains(":")).ToList();

			Assert.Equal("mobile.Droid.Binding", binding.GetName().Name);
			Assert.NotEmpty(connectors);
			// Connector type names write nested types with a slash, so it is turned into the plus
			// that reflection expects; throwOnError true makes any unresolved name fail the test.
			Assert.All(connectors, c => Assert.NotNull(Type.GetType(c.Substring(c.IndexOf(':') + 1).Replace('/', '+'), true)));
		}

		[Fact]
		public void PublisherSegmentationFetchCallsRegisteredListenersBack()
		{
			var listener = Create<FetchListener>("tests/FetchListener");
			// Nothing has been fetched in this process yet.
			Assert.False(FlurryPublisherSegmentation.IsFetchFinished);

			FlurryPublisherSegmentation.RegisterFetchListener(listener);
			FlurryPublisherSegmentation.Fetch();
			// The second Fetch, after unregistering, must not reach the listener, so the listener
			// holds exactly one result, equal to the published data.
			FlurryPublisherSegmentation.UnregisterFetchListener(listener);
			FlurryPublisherSegmentation.Fetch();

			Assert.True(FlurryPublisherSegmentation.IsFetchFinished);
			Assert.Equal(FlurryPublisherSegmentation.PublisherData, Assert.Single(listener.Fetched));
			Assert.NotEmpty(listener.Fetched[0]);
		}
	}
}
