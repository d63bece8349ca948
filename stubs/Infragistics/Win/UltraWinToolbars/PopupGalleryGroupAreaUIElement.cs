// Stand-in for the missing rest of the control library: the scrolling area of a popup gallery's groups.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The scrolling area of a popup gallery's groups.</summary>
	public class PopupGalleryGroupAreaUIElement : UIElement
	{
		/// <summary>Creates the element.</summary>
		public PopupGalleryGroupAreaUIElement(UIElement parent) : base(parent) { }

		/// <summary>How far the area is scrolled.</summary>
		internal int ScrollPosition { get; private set; }

		/// <summary>Scrolls the area by the amount (not past its top).</summary>
		internal void Scroll(int delta)
		{
			this.ScrollPosition = System.Math.Max(0, this.ScrollPosition + delta);
			this.DirtyChildElements();
		}
	}
}
