/*
 * Declares a Preserve attribute usable on any target, with an optional Conditional flag.
 */
using System;

namespace DRABEZA.Mobile.Web.Impl.Android
{

	[AttributeUsage (AttributeTargets.All)]
	public class PreserveAttribute : System.Attribute
	{

		//
		// Properties
		//
		public bool Conditional { get; set; }

		//
		// Constructors
		//
		public PreserveAttribute ()
		{
		}
	}
}
