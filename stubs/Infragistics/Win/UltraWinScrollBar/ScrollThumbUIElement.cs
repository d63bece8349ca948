// Stand-in for the missing rest of the control library: the thumb element of a scroll bar.
namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>The thumb of a scroll bar.</summary>
	public class ScrollThumbUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public ScrollThumbUIElement(UIElement parent) : base(parent) { }
	}
}
