// Stand-in for the missing rest of the control library: the handler of the grid's event raised after a row filter changed.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles the event raised after a column's row filter changed.</summary>
	public delegate void AfterRowFilterChangedEventHandler( object sender, AfterRowFilterChangedEventArgs e );
}
