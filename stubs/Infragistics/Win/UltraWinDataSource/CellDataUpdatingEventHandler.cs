// Stand-in for the missing rest of the control library: handler of UltraDataSource.CellDataUpdating.
namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>Handles the CellDataUpdating event.</summary>
	public delegate void CellDataUpdatingEventHandler( object sender, CellDataUpdatingEventArgs e );
}
