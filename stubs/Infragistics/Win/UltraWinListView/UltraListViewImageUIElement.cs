// Stand-in for the missing rest of the control library: the element drawing a list view item's image.
namespace Infragistics.Win.UltraWinListView
{
	/// <summary>The element drawing an item's image.</summary>
	public class UltraListViewImageUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public UltraListViewImageUIElement(UIElement parent) : base(parent) { }

		/// <summary>The image the element draws (kept as set).</summary>
		public System.Drawing.Image Image { get; set; }
	}
}
