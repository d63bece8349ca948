// Stand-in for the missing rest of the control library: a filter that changes the child elements an element creates.
namespace Infragistics.Win
{
	/// <summary>A filter that changes the child elements an element creates.</summary>
	public interface IUIElementCreationFilter
	{
		/// <summary>Called after the element positioned its children.</summary>
		void AfterCreateChildElements(UIElement parent);

		/// <summary>Called before the element positions its children; true to skip the element's own positioning.</summary>
		bool BeforeCreateChildElements(UIElement parent);
	}
}
