// Stand-in control of the app process: the app assembly (manifest, resources), the data folder, and base contexts for components.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Android.Content;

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

		internal static string AppDirectory => Path.GetDirectoryName(AppAssembly?.Location) ?? AppDomain.CurrentDomain.BaseDirectory;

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
