// Stand-in for the missing rest of the control library: the area a layout manager places items in.
using System.Drawing;

namespace Infragistics.Win.Layout
{
	/// <summary>The area a layout manager places items in.</summary>
	public interface ILayoutContainer
	{
		/// <summary>The rectangle available to the items.</summary>
		Rectangle GetBounds(object containerContext);

		/// <summary>Places an item at the rectangle.</summary>
		void PositionItem(ILayoutItem item, Rectangle itemRect, object containerContext);
	}
}
