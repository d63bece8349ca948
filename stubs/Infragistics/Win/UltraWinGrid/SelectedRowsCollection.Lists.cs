// Stand-in for the missing rest of the control library: selecting several rows at once.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Selecting several rows at once.</summary>
	partial class SelectedRowsCollection
	{
		/// <summary>Selects the rows (a row already selected stays once).</summary>
		public void AddRange( UltraGridRow[] rows )
		{
			foreach ( UltraGridRow row in rows )
				if ( row != null && !this.items.Contains( row ) )
					this.InternalAdd( row );
		}
	}
}
