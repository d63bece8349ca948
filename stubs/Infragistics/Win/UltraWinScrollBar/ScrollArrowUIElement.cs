// Stand-in for the missing rest of the control library: an arrow button element of a scroll bar.
namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>An arrow button of a scroll bar.</summary>
	public class ScrollArrowUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public ScrollArrowUIElement(UIElement parent) : base(parent) { }
	}
}
