/*
 * Internal attribute allowed on every target, carrying only a Conditional flag.
 */
using System;

namespace DRABEZA.Mobile.UI.Impl.Android
{
	[AttributeUsage(AttributeTargets.All)]
	internal class PreserveAttribute : Attribute
	{
		public bool Conditional { get; set; }
	}
}
