/*
 * Answers file-system questions for Android paths, rooted at the app's private files directory.
 * That directory is found through the first Context received; later objects are ignored. Each
 * query builds a java.io.File from the full path and reads one property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using System.Threading.Tasks;
using Android;
using Java.Util;
using Android.OS;
using Android.App;
using DRABEZA.Mobile.Services.Location;
using Xamarin.Forms;
using DRABEZA.Mobile.Services.LocalFiles;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject.Api;
using Java.IO;

namespace DRABEZA.Mobile.Services.Impl.Android.LocalFiles {
	public class LocalFilesInfo : ILocalFilesInfo, IContextInitializer {

		private bool inited = false;
		private Context context;

		public LocalFilesInfo() {}

		

		/// <summary>
		/// GetFileStreamPath only builds the path of a file named "_" in the files directory, so
		/// its parent is that directory whether or not the file exists. This requires a Context to
		/// be set.
		/// </summary>
		public string LocalRoot => context.GetFileStreamPath("_").ParentFile.AbsolutePath;

		public void addInitializationObject(object initializationObject) {
			if(initializationObject is Context && context == null) {
				context = initializationObject as Context;
				inited = true;
			}
		}

		public string GetLocalFilePath(string localFile) {
			// Paths are joined with a plain slash, so "notes/a.txt" becomes the root followed by
			// "/notes/a.txt". A leading slash in localFile produces a double slash.
			return LocalRoot + "/" + localFile;
		}

		public bool IsLink(string fullPath) {
			var file = new File(fullPath);
			// The canonical form resolves "." and ".." segments as well as symbolic links, so a
			// path such as "x/../y" reports true even when no link is involved.
			return !file.CanonicalFile.Equals(file.AbsoluteFile);
		}

		public bool IsDirectory(string fullPath) {
			var file = new File(fullPath);
			return file.IsDirectory;
		}

		public bool IsFile(string fullPath) {
			var file = new File(fullPath);
			return file.IsFile;
		}

		public bool Exists(string fullPath) {
			var file = new File(fullPath);
			return file.Exists();
		}

		public IEnumerable<string> GetEntries(string fullPath) {
			var file = new File(fullPath);
			// ListFiles returns null for missing paths and non-directories, which have no entries.
			return (file.ListFiles() ?? new File[0]).Select(entry => entry.AbsolutePath);
		}

		public string GetParent(string fullPath) {
			var file = new File(fullPath);
			// A path with no parent, such as "/", has a null ParentFile, so this throws.
			return file.ParentFile.AbsolutePath;
		}

		public void WaitForInitialization(Action doWhenInitialized) {
			ContextInitializerShim.WaitForInitialization(this, doWhenInitialized);
		}
		public async Task WaitForInitializationAsync() {
			await Task.Yield();
			while (!inited) {
				int wait = (await Constants.Async.GetTimerRefreshIntervalMillisecondsAsync().ConfigureAwait(false));
				await Task.Delay(wait).ConfigureAwait(false);
			}
		}
	}
}
