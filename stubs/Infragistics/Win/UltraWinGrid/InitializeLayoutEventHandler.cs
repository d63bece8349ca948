// Stand-in for the missing rest of the control library: the handler of the grid's layout initialization.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles the grid's layout initialization.</summary>
	public delegate void InitializeLayoutEventHandler( object sender, InitializeLayoutEventArgs e );
}
