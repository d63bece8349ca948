// Stand-in for the missing rest of the control library: a track area element of a scroll bar.
namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>A part of the track of a scroll bar.</summary>
	public class ScrollTrackSubAreaUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public ScrollTrackSubAreaUIElement(UIElement parent) : base(parent) { }
	}
}
