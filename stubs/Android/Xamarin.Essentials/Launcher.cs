// Stand-in for Xamarin.Essentials.Launcher: opening a URI starts a VIEW intent from the application context.
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Essentials
{
	public static class Launcher
	{
		public static Task OpenAsync(string uri)
		{
			var intent = new Intent();
			intent.SetAction(Intent.ActionView);
			intent.SetData(global::Android.Net.Uri.Parse(uri));
			intent.AddFlags(ActivityFlags.NewTask);
			global::Android.App.Application.Context.StartActivity(intent);
			return Task.CompletedTask;
		}
	}
}
