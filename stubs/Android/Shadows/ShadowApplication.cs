// Stand-in control of the app process: the app assembly (manifest, resources), the data folder, and base contexts for components.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Shadows
{
	public static class ShadowApplication
	{
		static Assembly appAssembly;
		static readonly Lazy<string> dataRoot = new Lazy<string>(() =>
		{
			var root = Environment.GetEnvironmentVariable("ANDROID_DATA");
			if (string.IsNullOrEmpty(root))
				root = Path.Combine(Path.GetTempPath(), "android-data-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(root);
			return root;
		});

		/// <summary>The assembly holding the app's Application and Resource classes; its folder holds AndroidManifest.xml, Resources/ and Assets/.
		/// Default: the running Application's assembly, else the first loaded assembly defining an Application subclass.</summary>
		public static Assembly AppAssembly
		{
			get => appAssembly ?? Android.App.Application.current?.GetType().Assembly ?? FindAppAssembly();
			set => appAssembly = value;
		}

		/// <summary>Root of the app's data folders: env ANDROID_DATA, else a new temp folder.</summary>
		public static string DataRoot => dataRoot.Value;

		/// <summary>Gives an app component (Application, Activity, Service) the host's base context; an Application becomes the running one.</summary>
		public static void Attach(ContextWrapper component)
		{
			component.AttachBaseContext(ShadowContextImpl.Instance);
			if (component is Android.App.Application app)
				Android.App.Application.current = app;
		}

		/// <summary>The activity shown last (null before the first start or after Stop).</summary>
		public static Activity Foreground { get; private set; }

		/// <summary>Starts the app process on the calling thread (now the main thread): creates the app's [Application] class, attaches it and runs OnCreate.</summary>
		public static Android.App.Application Start(Assembly app)
		{
			AppAssembly = app;
			ShadowLooper.PrepareMainLooper();
			var application = (Android.App.Application)Create(Components<ApplicationAttribute>().Single());
			Attach(application);
			Step(application, "OnCreate", application.OnCreate);
			return application;
		}

		/// <summary>Starts the app's [Activity(MainLauncher = true)] activity.</summary>
		public static Activity LaunchMain() => StartActivity(Components<ActivityAttribute>().First(t => t.GetCustomAttribute<ActivityAttribute>().MainLauncher));

		/// <summary>Creates the activity, gives it the intent (an empty one when none), runs OnCreate(null), OnStart, OnResume; it becomes the foreground activity and the previous one gets OnStop.</summary>
		public static Activity StartActivity(Type activityType, Intent intent = null)
		{
			var activity = (Activity)Activator.CreateInstance(activityType);
			Attach(activity);
			activity.Intent = intent ?? new Intent();
			Step(activity, "OnCreate", () => activity.PerformCreate(null));
			if (activity.Finishing)
				return activity;
			Step(activity, "OnStart", activity.PerformStart);
			Step(activity, "OnResume", activity.PerformResume);
			var previous = Foreground;
			Foreground = activity;
			if (previous != null && !previous.Finishing)
				Step(previous, "OnStop", previous.PerformStop);
			return activity;
		}

		/// <summary>Creates an app service (its parameterless or (IntPtr, JniHandleOwnership) constructor), attaches it and runs OnCreate.</summary>
		public static Service StartService(Type serviceType)
		{
			var service = (Service)Create(serviceType);
			Attach(service);
			Step(service, "OnCreate", service.OnCreate);
			return service;
		}

		/// <summary>Runs OnStop on the foreground activity (the user leaves the app).</summary>
		public static void Stop()
		{
			var activity = Foreground;
			Foreground = null;
			if (activity != null)
				Step(activity, "OnStop", activity.PerformStop);
		}

		/// <summary>The app's classes carrying the manifest attribute T ([Application], [Activity], [Service]).</summary>
		public static Type[] Components<T>() where T : Attribute => Types(AppAssembly).Where(t => t.IsDefined(typeof(T), false)).ToArray();

		internal static void Finished(Activity activity)
		{
			if (activity == Foreground)
				Stop();
		}

		/// <summary>As Android makes a component: through (IntPtr, JniHandleOwnership), the Java object of its class first, then the peer bound to it.</summary>
		static object Create(Type type)
		{
			var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
			return ctor != null ? ctor.Invoke(new object[] { Jvm.Vm.NewRef(new Jvm.JObject(Jvm.Vm.ClassOf(type))), JniHandleOwnership.TransferLocalRef }) : Activator.CreateInstance(type, true);
		}

		static void Step(object component, string callback, Action run)
		{
			var type = component.GetType();
			var name = type.IsGenericType ? type.Name.Split('`')[0] + "<" + string.Join(",", type.GetGenericArguments().Select(a => a.Name)) + ">" : type.Name;
			Console.WriteLine("[host] " + name + "." + callback);
			run();
		}

		/// <summary>The app assembly's own folder (its CodeBase: a test runner's shadow copy lacks the manifest, resources and assets).</summary>
		internal static string AppDirectory => AppAssembly == null ? AppDomain.CurrentDomain.BaseDirectory : Path.GetDirectoryName(new Uri(AppAssembly.CodeBase).LocalPath);

		internal static XmlElement Manifest
		{
			get
			{
				var doc = new XmlDocument();
				doc.Load(Path.Combine(AppDirectory, "AndroidManifest.xml"));
				return doc.DocumentElement;
			}
		}

		/// <summary>The file of a resource id: the app's Resource classes name it (nested class = type, field = name) as Resources/&lt;type&gt;/&lt;name&gt;.*.</summary>
		internal static string ResourceFile(int id)
		{
			var asm = AppAssembly;
			if (asm == null)
				return null;
			return (from res in Types(asm)
					where res.Name == "Resource"
					from kind in res.GetNestedTypes()
					from field in kind.GetFields(BindingFlags.Public | BindingFlags.Static)
					where field.FieldType == typeof(int) && (int)field.GetValue(null) == id
					let dir = Path.Combine(AppDirectory, "Resources", kind.Name.ToLowerInvariant())
					from file in Directory.Exists(dir) ? Directory.GetFiles(dir, field.Name + ".*") : new string[0]
					select file).FirstOrDefault();
		}

		static Assembly FindAppAssembly()
		{
			var stubs = typeof(ShadowApplication).Assembly;
			return AppDomain.CurrentDomain.GetAssemblies()
				.Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(n => n.Name == stubs.GetName().Name))
				.FirstOrDefault(a => Types(a).Any(t => t.IsSubclassOf(typeof(Android.App.Application))));
		}

		static Type[] Types(Assembly asm)
		{
			try
			{
				return asm.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				return e.Types.Where(t => t != null).ToArray();
			}
		}
	}
}
