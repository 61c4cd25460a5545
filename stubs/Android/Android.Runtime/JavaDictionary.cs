// Stand-in for Mono.Android's JavaDictionary: a java.util.Map seen as a .NET dictionary.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
	public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V>
	{
		readonly Dictionary<K, V> map = new Dictionary<K, V>();

		public static JavaDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => throw new NotImplementedException();

		public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => throw new NotImplementedException();

		public V this[K key] { get => map[key]; set => map[key] = value; }
		public ICollection<K> Keys => map.Keys;
		public ICollection<V> Values => map.Values;
		public int Count => map.Count;
		public bool IsReadOnly => false;
		public void Add(K key, V value) => map.Add(key, value);
		public void Add(KeyValuePair<K, V> item) => map.Add(item.Key, item.Value);
		public void Clear() => map.Clear();
		public bool Contains(KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>)map).Contains(item);
		public bool ContainsKey(K key) => map.ContainsKey(key);
		public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex) => ((ICollection<KeyValuePair<K, V>>)map).CopyTo(array, arrayIndex);
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator() => map.GetEnumerator();
		public bool Remove(K key) => map.Remove(key);
		public bool Remove(KeyValuePair<K, V> item) => ((ICollection<KeyValuePair<K, V>>)map).Remove(item);
		public bool TryGetValue(K key, out V value) => map.TryGetValue(key, out value);
		IEnumerator IEnumerable.GetEnumerator() => map.GetEnumerator();
	}
}
