// Stand-in for the missing rest of the control library: the handler of a double click on a grid row.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles a double click on a grid row.</summary>
	public delegate void DoubleClickRowEventHandler( object sender, DoubleClickRowEventArgs e );
}
