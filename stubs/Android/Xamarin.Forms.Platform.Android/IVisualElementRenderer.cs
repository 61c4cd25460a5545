// Stand-in for Xamarin.Forms.Platform.Android.IVisualElementRenderer.
using System;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
	public interface IVisualElementRenderer : IRegisterable, IDisposable
	{
		AView View { get; }
	}

	/// <summary>What the platform needs of every renderer: the element it renders.</summary>
	internal interface IElementRenderer
	{
		VisualElement Element { get; }

		void SetElement(VisualElement element);
	}
}
