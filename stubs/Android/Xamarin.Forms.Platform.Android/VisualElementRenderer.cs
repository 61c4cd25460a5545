// Stand-in for Xamarin.Forms.Platform.Android.VisualElementRenderer: an Android view group rendering one element (a page's or layout's children too).
using System.ComponentModel;
using Android.Content;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
	public abstract class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer, IElementRenderer where TElement : VisualElement
	{
		protected VisualElementRenderer(Context context) : base(context)
		{
		}

		public TElement Element { get; private set; }

		AView IVisualElementRenderer.View => this;

		VisualElement IElementRenderer.Element => Element;

		/// <summary>Takes the element; a page or layout gets its children's renderers as child views, also as children come and go.</summary>
		void IElementRenderer.SetElement(VisualElement element)
		{
			var oldElement = Element;
			if (oldElement != null)
			{
				oldElement.PropertyChanged -= OnElementPropertyChanged;
				oldElement.ChildAdded -= OnChildAdded;
				oldElement.ChildRemoved -= OnChildRemoved;
			}
			Element = (TElement)element;
			if (element != null)
				element.PropertyChanged += OnElementPropertyChanged;
			if (element is Page || element is Layout)
			{
				element.ChildAdded += OnChildAdded;
				element.ChildRemoved += OnChildRemoved;
				foreach (var child in ((IElementController)element).LogicalChildren)
					Add(child);
			}
			OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, Element));
		}

		void Add(Element child)
		{
			if (child is VisualElement element && Platform.CreateRenderer(element, Context) is IVisualElementRenderer renderer)
				AddView(renderer.View);
		}

		void OnChildAdded(object sender, ElementEventArgs e)
		{
			Add(e.Element);
		}

		void OnChildRemoved(object sender, ElementEventArgs e)
		{
			if (e.Element is VisualElement element && Platform.GetRenderer(element) is IVisualElementRenderer renderer)
			{
				children.Remove(renderer.View);
				renderer.View.Parent = null;
			}
		}

		/// <summary>
		/// This does nothing in the stub, where the Forms base OnElementChanged also raises the
		/// renderer's ElementChanged event.
		/// </summary>
		protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
		{
		}

		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}
	}
}
