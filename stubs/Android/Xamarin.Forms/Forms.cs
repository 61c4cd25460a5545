// Stand-in for Xamarin.Forms.Forms of the Android platform: readies the Forms core for this host and registers the renderers.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static void Init(Context activity, Bundle bundle)
		{
			Device.PlatformServices = new AndroidPlatformServices(activity);
			Device.SetIdiom(TargetIdiom.Phone);
			DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResourcesProvider());
			Internals.Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
			var targets = Device.GetAssemblies().SelectMany(a => a.GetCustomAttributes<ExportRendererAttribute>()).Select(r => r.Element.Name);
			Console.WriteLine("[forms] Forms.Init: renderers for " + string.Join(", ", targets));
		}
	}
}
