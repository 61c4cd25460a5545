// Stand-in for Mono.Android's JavaDictionary: a java.util.Map of the in-process JVM seen as a .NET dictionary.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
	public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
	{
		readonly IDictionary<K, V> map;

		/// <summary>
		/// The constructor here is private and no public one exists, whereas Mono.Android's
		/// JavaDictionary has public constructors, including a parameterless one.
		/// </summary>
		JavaDictionary(IntPtr handle, JniHandleOwnership transfer) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle(handle, transfer);
			map = (IDictionary<K, V>)Jvm.Vm.Value(Handle);
		}

		public static JavaDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
			handle == IntPtr.Zero ? null : new JavaDictionary<K, V>(handle, transfer);

		/// <summary>A new local reference: to the same Java map for a JavaDictionary, else to a Java copy.</summary>
		public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) =>
			Jvm.Vm.NewRef(dictionary is JavaDictionary<K, V> java ? java.map : dictionary == null ? null : new Dictionary<K, V>(dictionary));

		public V this[K key] { get => map[key]; set => map[key] = value; }
		public ICollection<K> Keys => map.Keys;
		public ICollection<V> Values => map.Values;
		public int Count => map.Count;
		public bool IsReadOnly => false;
		public void Add(K key, V value) => map.Add(key, value);
		public void Add(KeyValuePair<K, V> item) => map.Add(item);
		public void Clear() => map.Clear();
		public bool Contains(KeyValuePair<K, V> item) => map.Contains(item);
		public bool ContainsKey(K key) => map.ContainsKey(key);
		public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex) => map.CopyTo(array, arrayIndex);
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator() => map.GetEnumerator();
		public bool Remove(K key) => map.Remove(key);
		public bool Remove(KeyValuePair<K, V> item) => map.Remove(item);
		public bool TryGetValue(K key, out V value) => map.TryGetValue(key, out value);
		IEnumerator IEnumerable.GetEnumerator() => map.GetEnumerator();
	}
}
