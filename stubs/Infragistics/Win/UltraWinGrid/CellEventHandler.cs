// Stand-in for the missing rest of the control library: the handler of a grid event about a cell.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles a grid event about a cell.</summary>
	public delegate void CellEventHandler( object sender, CellEventArgs e );
}
