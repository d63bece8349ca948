// Stand-in for the missing rest of the control library: handler of UltraDataSource.CellDataUpdated.
namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>Handles the CellDataUpdated event.</summary>
	public delegate void CellDataUpdatedEventHandler( object sender, CellDataUpdatedEventArgs e );
}
