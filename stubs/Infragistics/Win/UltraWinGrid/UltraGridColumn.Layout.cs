// Stand-in for the missing rest of the control library: a grid column as an item a layout manager places.
using System.Drawing;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// A column as an item a layout manager places: its width and the band's row height, shown unless hidden.
	/// </summary>
	public partial class UltraGridColumn : ILayoutItem
	{
		/// <summary>The column's width and a row's height.</summary>
		Size ILayoutItem.PreferredSize { get { return new Size( this.Width, 20 ); } }

		/// <summary>The least size: a few pixels wide.</summary>
		Size ILayoutItem.MinimumSize { get { return new Size( 4, 4 ); } }

		/// <summary>Whether the column is shown.</summary>
		bool ILayoutItem.IsVisible { get { return !this.Hidden; } }
	}
}
