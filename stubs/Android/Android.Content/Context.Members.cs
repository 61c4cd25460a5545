// Stand-in for the members of android.content.Context the app calls; ContextWrapper hands each to its base context.
using System;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
	public abstract partial class Context
	{
		public abstract Context ApplicationContext { get; }

		public abstract Java.IO.File FilesDir { get; }

		public abstract Java.IO.File GetFileStreamPath(string name);

		public abstract Java.IO.File GetDir(string name, FileCreationMode mode);

		public abstract Java.IO.File GetExternalFilesDir(string type);

		public abstract Resources Resources { get; }

		public abstract Resources.Theme Theme { get; }

		public abstract PackageManager PackageManager { get; }

		public abstract string PackageName { get; }

		public abstract Permission CheckSelfPermission(string permission);

		public abstract void StartActivity(Intent intent);

		public abstract Java.Lang.Object GetSystemService(Java.Lang.Class serviceClass);
	}

	public partial class ContextWrapper
	{
		public override Context ApplicationContext => BaseContext.ApplicationContext;

		public override Java.IO.File FilesDir => BaseContext.FilesDir;

		public override Java.IO.File GetFileStreamPath(string name) => BaseContext.GetFileStreamPath(name);

		public override Java.IO.File GetDir(string name, FileCreationMode mode) => BaseContext.GetDir(name, mode);

		public override Java.IO.File GetExternalFilesDir(string type) => BaseContext.GetExternalFilesDir(type);

		public override Resources Resources => BaseContext.Resources;

		public override Resources.Theme Theme => BaseContext.Theme;

		public override PackageManager PackageManager => BaseContext.PackageManager;

		public override string PackageName => BaseContext.PackageName;

		public override Permission CheckSelfPermission(string permission) => BaseContext.CheckSelfPermission(permission);

		public override void StartActivity(Intent intent) => BaseContext.StartActivity(intent);

		public override Java.Lang.Object GetSystemService(Java.Lang.Class serviceClass) => BaseContext.GetSystemService(serviceClass);
	}

	/// <summary>
	/// This stub defines only Private, whereas Android also defines Append and other modes.
	/// </summary>
	public enum FileCreationMode
	{
		Private = 0,
	}
}
