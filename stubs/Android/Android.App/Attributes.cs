// Stand-in for Mono.Android's manifest attributes on app components ([Activity], [Application], [Service], [IntentFilter], [MetaData]).
using System;
using Android.Content.PM;

namespace Android.App
{
	/// <summary>
	/// Only these properties exist here, whereas Mono.Android's ActivityAttribute also offers
	/// others such as Name, Exported and LaunchMode.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public ConfigChanges ConfigurationChanges { get; set; }
		public string Icon { get; set; }
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public bool ResizeableActivity { get; set; }
		public string RoundIcon { get; set; }
		public string Theme { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Icon { get; set; }
		public string Label { get; set; }
		public string RoundIcon { get; set; }
		public bool UsesCleartextTraffic { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions)
		{
			Actions = actions;
		}

		public string[] Actions { get; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class MetaDataAttribute : Attribute
	{
		public MetaDataAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; }
		public string Value { get; set; }
	}
}
