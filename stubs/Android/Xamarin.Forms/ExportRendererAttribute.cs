// Stand-in for Xamarin.Forms.ExportRendererAttribute of the Android platform.
using System;

namespace Xamarin.Forms
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
		{
			Element = handler;
		}

		/// <summary>The element type rendered (the first argument, as Forms names it "handler").</summary>
		internal readonly Type Element;
	}
}
