// Stand-in for the missing rest of the control library: expanding all rows of a rows collection.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Expanding all rows.</summary>
	partial class RowsCollection
	{
		/// <summary>Expands every row (and with recursive its descendants).</summary>
		public void ExpandAll( bool recursive )
		{
			foreach ( UltraGridRow row in this )
				row.ExpandAll();
		}
	}
}
