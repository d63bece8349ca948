// Stand-in for the missing rest of the control library: the handler of a click on a grid cell.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles a click on a grid cell.</summary>
	public delegate void ClickCellEventHandler( object sender, ClickCellEventArgs e );
}
