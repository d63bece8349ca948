// Stand-in for the missing rest of the control library: handler of UltraDataSource.RowAdded.
namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>Handles the RowAdded event.</summary>
	public delegate void RowAddedEventHandler( object sender, RowAddedEventArgs e );
}
