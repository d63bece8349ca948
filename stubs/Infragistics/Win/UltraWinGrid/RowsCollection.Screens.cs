// Stand-in for the missing rest of the control library: moving and removing rows of a grid's rows collection.
namespace Infragistics.Win.UltraWinGrid
{
	public partial class RowsCollection
	{
		/// <summary>Moves the row to the given position of the collection (clamped to the collection); the data source keeps its order.</summary>
		public void Move( UltraGridRow row, int newIndex )
		{
			int index = this.items.IndexOf( row );
			if ( index < 0 )
				return;
			if ( newIndex < 0 )
				newIndex = 0;
			if ( newIndex > this.items.Count - 1 )
				newIndex = this.items.Count - 1;
			this.items.RemoveAt( index );
			this.items.Insert( newIndex, row );
		}

		/// <summary>Removes the row from the collection (a group-by row's row also from the rows it was grouped from, which are grouped again).</summary>
		internal void InternalRemoveRow( UltraGridRow row )
		{
			this.items.Remove( row );
			this.listOrder.Remove( row );
			RowsCollection top = this.TopLevelRowsCollection;
			if ( top != this )
			{
				top.listOrder.Remove( row );
				top.ApplySort();
			}
		}
	}
}
