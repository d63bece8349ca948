// Stand-in for the missing rest of the control library: the handler of the grid's cancelable row events.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles a cancelable row event.</summary>
	public delegate void CancelableRowEventHandler( object sender, CancelableRowEventArgs e );
}
