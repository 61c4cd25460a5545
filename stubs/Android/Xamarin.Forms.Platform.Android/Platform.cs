// Stand-in for the Android platform's renderer bookkeeping: the default renderers, creating a renderer for an element, and the container renderer of pages and layouts.
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Label), typeof(LabelRenderer))]
[assembly: ExportRenderer(typeof(WebView), typeof(WebViewRenderer))]
[assembly: ExportRenderer(typeof(Image), typeof(ImageRenderer))]
[assembly: ExportRenderer(typeof(ListView), typeof(ListViewRenderer))]
[assembly: ExportRenderer(typeof(Page), typeof(ContainerRenderer))]
[assembly: ExportRenderer(typeof(Layout), typeof(ContainerRenderer))]

namespace Xamarin.Forms.Platform.Android
{
	internal static class Platform
	{
		static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

		internal static IVisualElementRenderer GetRenderer(VisualElement element)
		{
			return (IVisualElementRenderer)element.GetValue(RendererProperty);
		}

		/// <summary>The registered renderer for the element (null when none is), attached to it, then given the element.</summary>
		internal static IVisualElementRenderer CreateRenderer(VisualElement element, Context context)
		{
			var renderer = Internals.Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context);
			if (renderer != null)
			{
				element.SetValue(RendererProperty, renderer);
				((IElementRenderer)renderer).SetElement(element);
			}
			return renderer;
		}
	}

	/// <summary>Renders a page or layout as a view group of its children's renderers (see VisualElementRenderer).</summary>
	internal sealed class ContainerRenderer : VisualElementRenderer<VisualElement>
	{
		public ContainerRenderer(Context context) : base(context)
		{
		}
	}
}
