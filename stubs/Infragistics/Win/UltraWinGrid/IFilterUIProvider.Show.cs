// Stand-in for the missing rest of the control library: how a filter UI provider is shown for a column.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>How a filter UI provider is shown for a column.</summary>
	partial interface IFilterUIProvider
	{
		/// <summary>Shows the filter UI for a column filter of the rows, below the screen rectangle.</summary>
		void Show( ColumnFilter columnFilter, RowsCollection rows, System.Drawing.Rectangle exclusionRect, ValueList valueList );
	}
}
