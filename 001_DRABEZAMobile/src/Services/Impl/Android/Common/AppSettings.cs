/*
 * Provides the Android types behind IAppSettings: AppSettings exposes a Settings dictionary, and
 * AndroidAppSettigns implements IDictionary<string, string> for string keys and values. Reading
 * Settings raises NotImplementedException. So does calling any member of AndroidAppSettigns other
 * than IsReadOnly, which means neither type can read or store a setting.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Runtime;
using DRABEZA.Mobile.Data.Common;
using DRABEZA.Mobile.Inject;
using Android.Graphics;
using Android.App;
using AndroidX.AppCompat.App;
using Font = Xamarin.Forms.Font;
using DRABEZA.Mobile.Services;
using DRABEZA.Mobile.Inject.Api;
using DRABEZA.Mobile.Services.Common;

namespace DRABEZA.Mobile.Services.Impl.Android.Common {
	public class AppSettings : IAppSettings {
		public IDictionary<string, string> Settings => throw new NotImplementedException();
	}

	class AndroidAppSettigns : IDictionary<string, string> {
		public string this[string key] { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
		public ICollection<string> Keys => throw new NotImplementedException();
		public ICollection<string> Values => throw new NotImplementedException();
		public int Count => throw new NotImplementedException();
		/// <summary>
		/// IsReadOnly is the one member that returns a value, and it reports false, so the
		/// dictionary presents itself as writable.
		/// </summary>
		public bool IsReadOnly => false;
		public void Add(string key, string value) {
			throw new NotImplementedException();
		}

		public void Add(KeyValuePair<string, string> item) {
			throw new NotImplementedException();
		}

		public void Clear() {
			throw new NotImplementedException();
		}

		public bool Contains(KeyValuePair<string, string> item) {
			throw new NotImplementedException();
		}

		public bool ContainsKey(string key) {
			throw new NotImplementedException();
		}

		public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex) {
			throw new NotImplementedException();
		}

		public IEnumerator<KeyValuePair<string, string>> GetEnumerator() {
			throw new NotImplementedException();
		}

		public bool Remove(string key) {
			throw new NotImplementedException();
		}

		public bool Remove(KeyValuePair<string, string> item) {
			throw new NotImplementedException();
		}

		public bool TryGetValue(string key, out string value) {
			throw new NotImplementedException();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			throw new NotImplementedException();
		}
	}
}
