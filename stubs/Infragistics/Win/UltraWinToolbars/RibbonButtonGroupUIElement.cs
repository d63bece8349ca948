// Stand-in for the missing rest of the control library: the element of a group of buttons on the ribbon.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The element of a group of buttons on the ribbon (its tools' elements sit inside it).</summary>
	public class RibbonButtonGroupUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public RibbonButtonGroupUIElement(UIElement parent) : base(parent) { }
	}
}
