// Stand-in for the missing rest of the control library: the columns a form's designer adds to a band.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The columns a form's designer adds to a band.</summary>
	partial class ColumnsCollection
	{
		/// <summary>Adds the columns (a column whose key the band has is skipped).</summary>
		public void AddRange( object[] columns )
		{
			foreach ( object item in columns )
			{
				UltraGridColumn column = item as UltraGridColumn;
				if ( column != null && !this.Exists( column.Key ) )
					this.InternalAdd( column );
			}
		}
	}
}
