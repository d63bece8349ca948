// Stand-in for the missing rest of the control library: the handler of the grid's event raised before a cell's value is updated.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles the event raised before a cell's value is updated.</summary>
	public delegate void BeforeCellUpdateEventHandler( object sender, BeforeCellUpdateEventArgs e );
}
