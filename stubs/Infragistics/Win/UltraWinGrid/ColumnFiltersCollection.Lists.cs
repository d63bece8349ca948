// Stand-in for the missing rest of the control library: clearing all column filters.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Clearing all column filters.</summary>
	partial class ColumnFiltersCollection
	{
		/// <summary>Clears the conditions of every column filter.</summary>
		public void ClearAllFilters()
		{
			foreach ( ColumnFilter filter in this.items )
				filter.ClearFilterConditions();
		}
	}
}
