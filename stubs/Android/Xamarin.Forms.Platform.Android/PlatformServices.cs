// Stand-in for the Android platform services of Xamarin.Forms: main-looper invoke and timers, VIEW intents, plain device figures.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Xamarin.Forms.Internals;
using ALooper = Android.OS.Looper;
using AUri = Android.Net.Uri;

namespace Xamarin.Forms.Platform.Android
{
	internal sealed class AndroidPlatformServices : IPlatformServices
	{
		static readonly HashSet<Timer> timers = new HashSet<Timer>();
		readonly Context context;

		internal AndroidPlatformServices(Context context)
		{
			this.context = context;
		}

		public bool IsInvokeRequired => ALooper.MyLooper() != ALooper.MainLooper;

		/// <summary>
		/// RequestedTheme is always Light in this stub. Forms on Android reads the night-mode bits
		/// of the current configuration and can answer Dark.
		/// </summary>
		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public string RuntimePlatform => Device.Android;

		public void BeginInvokeOnMainThread(Action action)
		{
			global::Shadows.ShadowLooper.Post(action);
		}

		public Ticker CreateTicker()
		{
			return new LooperTicker();
		}

		public Assembly[] GetAssemblies()
		{
			return AppDomain.CurrentDomain.GetAssemblies();
		}

		public string GetHash(string input)
		{
			return GetMD5Hash(input);
		}

		public string GetMD5Hash(string input)
		{
			using (var md5 = MD5.Create())
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
		}

		/// <summary>
		/// These fixed sizes ignore targetElementType and useOldSizes, which Forms' own Android
		/// version takes into account.
		/// </summary>
		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size)
			{
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 17;
				case NamedSize.Large: return 22;
				case NamedSize.Caption: return 12;
				case NamedSize.Body: case NamedSize.Subtitle: return 16;
				case NamedSize.Title: return 24;
				case NamedSize.Header: return 96;
				default: return 14;
			}
		}

		public Color GetNamedColor(string name)
		{
			return Color.Default;
		}

		public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
		{
			using (var client = new HttpClient())
			{
				var response = await client.GetAsync(uri, cancellationToken);
				return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync() : null;
			}
		}

		public IIsolatedStorageFile GetUserStoreForApplication()
		{
			return new FolderStorage(Path.Combine(context.FilesDir.AbsolutePath, "isolated"));
		}

		public void OpenUriAction(Uri uri)
		{
			var intent = new Intent();
			intent.SetAction(Intent.ActionView);
			intent.SetData(AUri.Parse(uri.AbsoluteUri));
			context.StartActivity(intent);
		}

		/// <summary>Runs the callback on the main looper after each interval while it answers true.</summary>
		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			timer = new Timer(_ => global::Shadows.ShadowLooper.Post(() =>
			{
				if (callback())
					timer.Change(interval, Timeout.InfiniteTimeSpan);
				else
					lock (timers)
						timers.Remove(timer);
			}));
			lock (timers)
				timers.Add(timer);
			timer.Change(interval, Timeout.InfiniteTimeSpan);
		}

		public void QuitApplication()
		{
		}

		/// <summary>
		/// This stub always gives a zero size, where Forms measures the element's native view
		/// through its renderer.
		/// </summary>
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
		{
			return new SizeRequest(Size.Zero);
		}

		/// <summary>Forms animation ticks, posted to the main looper about 60 times a second while enabled.</summary>
		sealed class LooperTicker : Ticker
		{
			Timer timer;

			protected override void EnableTimer()
			{
				timer = new Timer(_ => global::Shadows.ShadowLooper.Post(() => SendSignals(-1)), null, 16, 16);
			}

			protected override void DisableTimer()
			{
				timer?.Dispose();
				timer = null;
			}
		}

		/// <summary>The app's isolated storage: a folder under its files.</summary>
		sealed class FolderStorage : IIsolatedStorageFile
		{
			readonly string root;

			internal FolderStorage(string root)
			{
				this.root = root;
				Directory.CreateDirectory(root);
			}

			string Full(string path) => Path.Combine(root, path);

			public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

			public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

			public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

			public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTime(Full(path))));

			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(Full(path), mode, access));

			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));
		}
	}

	/// <summary>The system resources the Forms core asks for (none here).</summary>
	internal sealed class SystemResourcesProvider : ISystemResourcesProvider
	{
		/// <summary>
		/// This stub gives an empty dictionary, where Forms on Android fills it with the device
		/// styles, such as the title and body text styles.
		/// </summary>
		public IResourceDictionary GetSystemResources()
		{
			return new ResourceDictionary();
		}
	}
}
