// Stand-in for java.lang.String and CharSequence: a managed string, decoded with a Java charset name.
using System.Text;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Java.Lang
{
	public interface ICharSequence : IJavaObject
	{
	}

	public sealed class String : Object, ICharSequence
	{
		readonly string value;

		public String(string s)
		{
			value = s;
		}

		public String(byte[] data, string charsetName)
		{
			value = Charset(charsetName).GetString(data);
		}

		public char CharAt(int index) => value[index];

		public override string ToString() => value;

		/// <summary>The .NET encoding for a Java charset name ("Cp1252" is code page 1252).</summary>
		internal static Encoding Charset(string name)
		{
			var cp = Regex.Match(name, @"^(?:cp|windows-)(\d+)$", RegexOptions.IgnoreCase);
			return cp.Success ? Encoding.GetEncoding(int.Parse(cp.Groups[1].Value)) : Encoding.GetEncoding(name);
		}
	}
}
