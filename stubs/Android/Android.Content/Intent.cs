// Stand-in for android.content.Intent: action, data, target class, flags and extras.
using System;
using System.Collections.Generic;

namespace Android.Content
{
	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";

		internal string Action;
		internal Android.Net.Uri Data;
		internal Type Component;
		internal ActivityFlags Flags;
		internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

		public Intent()
		{
		}

		public Intent(string action)
		{
			Action = action;
		}

		/// <summary>
		/// The context argument is ignored and only the type is kept. Android builds the component
		/// from the context's package and the class.
		/// </summary>
		public Intent(Context packageContext, Type type)
		{
			Component = type;
		}

		public Intent SetAction(string action)
		{
			Action = action;
			return this;
		}

		public Intent SetData(Android.Net.Uri data)
		{
			Data = data;
			return this;
		}

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent PutExtra(string name, bool value)
		{
			Extras[name] = value;
			return this;
		}

		public bool GetBooleanExtra(string name, bool defaultValue) => Extras.TryGetValue(name, out var value) && value is bool b ? b : defaultValue;
	}

	[Flags]
	public enum ActivityFlags
	{
		ClearTask = 32768,
		NewTask = 268435456,
	}
}
