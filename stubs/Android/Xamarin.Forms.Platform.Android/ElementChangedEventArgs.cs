// Stand-in for Xamarin.Forms.Platform.Android.ElementChangedEventArgs.
using System;

namespace Xamarin.Forms.Platform.Android
{
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		/// <summary>
		/// Public in Xamarin.Forms; internal in this stub.
		/// </summary>
		internal ElementChangedEventArgs(TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }

		public TElement NewElement { get; }
	}
}
