// Stand-in for the missing rest of the control library: the area of the ribbon (its tabs and groups).
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The area of the ribbon, holding its tabs and groups.</summary>
	public class RibbonAreaUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public RibbonAreaUIElement(UIElement parent) : base(parent) { }
	}
}
