// Stand-in for the missing rest of the control library: deleting a grid row with its item of the bound list.
using System.Collections;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGridRow
	{
		/// <summary>
		/// Deletes the row: its item leaves the bound list and the row leaves its collection.
		/// With displayPrompt the user is asked first; returns whether the row was deleted.
		/// </summary>
		public bool Delete( bool displayPrompt )
		{
			if ( displayPrompt && MessageBox.Show( "You have selected 1 row for deletion.\nChoose Yes to delete the row or No to exit.", "Delete Rows", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) != DialogResult.Yes )
				return false;
			UltraGridBase grid = this.GetGrid();
			IList list = grid == null ? null : grid.GetBoundList();
			if ( list != null && this.ListObject != null && list.Contains( this.ListObject ) && !list.IsFixedSize && !list.IsReadOnly )
				list.Remove( this.ListObject );
			if ( this.ParentCollection != null )
				this.ParentCollection.InternalRemoveRow( this );
			return true;
		}
	}
}
