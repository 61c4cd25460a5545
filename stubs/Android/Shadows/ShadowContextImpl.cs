// Stand-in for Android's ContextImpl: the base context the host gives app components (data folders, resources, package info).
using System;
using System.IO;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;

namespace Shadows
{
	internal sealed class ShadowContextImpl : Context
	{
		internal static readonly ShadowContextImpl Instance = new ShadowContextImpl();
		readonly Resources resources = new Resources();
		readonly Resources.Theme theme = new Resources.Theme();
		readonly PackageManager packageManager = new ManifestPackageManager();

		public override Context ApplicationContext => Android.App.Application.current;

		public override Java.IO.File FilesDir => Dir("files");

		public override Java.IO.File GetFileStreamPath(string name) => new Java.IO.File(FilesDir, name);

		public override Java.IO.File GetDir(string name, FileCreationMode mode) => Dir("app_" + name);

		public override Java.IO.File GetExternalFilesDir(string type) => Dir(type == null ? "external/files" : "external/files/" + type);

		public override Resources Resources => resources;

		public override Resources.Theme Theme => theme;

		public override PackageManager PackageManager => packageManager;

		/// <summary>The system services by class: the notification manager; null for others.</summary>
		public override Java.Lang.Object GetSystemService(Java.Lang.Class serviceClass) => serviceClass.Type == typeof(Android.App.NotificationManager) ? Android.App.NotificationManager.Instance : null;

		public override string PackageName => ShadowApplication.Manifest.GetAttribute("package");

		public override Permission CheckSelfPermission(string permission) => ShadowPermissions.Check(permission);

		/// <summary>An explicit intent starts its activity on the main looper (as Android does, after the caller returns); others are resolved as implicit ones.</summary>
		public override void StartActivity(Intent intent)
		{
			if (intent.Component != null)
				ShadowLooper.Post(() => ShadowApplication.StartActivity(intent.Component, intent));
			else
				StartImplicit(intent);
		}

		/// <summary>Implicit intents: ACTION_VIEW with a handler for the URI's scheme (ShadowIntents), else ActivityNotFoundException.</summary>
		static void StartImplicit(Intent intent) => ShadowIntents.Start(intent);

		static Java.IO.File Dir(string name)
		{
			var path = Path.Combine(ShadowApplication.DataRoot, name);
			Directory.CreateDirectory(path);
			return new Java.IO.File(path);
		}

		/// <summary>Answers for the app from its manifest (package, android:versionCode, android:versionName).</summary>
		sealed class ManifestPackageManager : PackageManager
		{
			public override PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
			{
				const string android = "http://schemas.android.com/apk/res/android";
				var manifest = ShadowApplication.Manifest;
				return new PackageInfo { VersionName = manifest.GetAttribute("versionName", android), VersionCode = int.Parse(manifest.GetAttribute("versionCode", android)) };
			}
		}
	}
}
