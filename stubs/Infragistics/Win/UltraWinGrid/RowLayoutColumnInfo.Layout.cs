// Stand-in for the missing rest of the control library: a row-layout column info as an item a layout manager places.
using System.Drawing;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A column's (or group's) row-layout info as an item a layout manager places: its preferred and least size.
	/// </summary>
	public partial class RowLayoutColumnInfo : ILayoutItem
	{
		/// <summary>The size the item prefers (set by the layout; 100 x 20 until then).</summary>
		internal Size PreferredItemSize { get; set; } = new Size( 100, 20 );

		/// <summary>The least size of the item.</summary>
		internal Size MinimumItemSize { get; set; } = new Size( 0, 0 );

		/// <summary>Whether the item takes part in the layout.</summary>
		internal bool ItemVisible { get; set; } = true;

		Size ILayoutItem.PreferredSize { get { return this.PreferredItemSize; } }

		Size ILayoutItem.MinimumSize { get { return this.MinimumItemSize; } }

		bool ILayoutItem.IsVisible { get { return this.ItemVisible; } }
	}
}
