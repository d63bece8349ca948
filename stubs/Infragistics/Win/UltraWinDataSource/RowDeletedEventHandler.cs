// Stand-in for the missing rest of the control library: handler of UltraDataSource.RowDeleted.
namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>Handles the RowDeleted event.</summary>
	public delegate void RowDeletedEventHandler( object sender, RowDeletedEventArgs e );
}
