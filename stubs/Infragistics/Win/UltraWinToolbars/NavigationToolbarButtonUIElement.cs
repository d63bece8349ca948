// Stand-in for the missing rest of the control library: the element of a back or forward button of the navigation toolbar.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The element of a back or forward button of the navigation toolbar.</summary>
	public class NavigationToolbarButtonUIElement : UIElement
	{
		/// <summary>Creates the element under a parent.</summary>
		public NavigationToolbarButtonUIElement(UIElement parent) : base(parent) { }
	}
}
