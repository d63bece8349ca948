// Stand-in for the missing rest of the control library: the grid's LayoutContainerCardCellArea as the area a layout manager places items in.
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// The area a layout manager places the items in: its bounds, and the rectangle given to each item.
	/// </summary>
	public partial class LayoutContainerCardCellArea : ILayoutContainer
	{
		private readonly Dictionary<ILayoutItem, Rectangle> itemRects = new Dictionary<ILayoutItem, Rectangle>();

		/// <summary>The bounds of the area.</summary>
		internal Rectangle ContainerBounds { get; set; }

		/// <summary>The bounds of the area.</summary>
		public Rectangle GetBounds( object containerContext )
		{
			return this.ContainerBounds;
		}

		/// <summary>Keeps the rectangle the layout manager gives the item.</summary>
		public void PositionItem( ILayoutItem item, Rectangle itemRect, object containerContext )
		{
			this.itemRects[item] = itemRect;
		}

		/// <summary>The rectangle given to the item, or an empty one.</summary>
		internal Rectangle GetItemRect( ILayoutItem item )
		{
			Rectangle rect;
			return this.itemRects.TryGetValue( item, out rect ) ? rect : Rectangle.Empty;
		}
	}
}
