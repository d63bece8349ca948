// Stand-in for the missing rest of the control library: the handler of a grid row's initialization.
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Handles a grid row's initialization.</summary>
	public delegate void InitializeRowEventHandler( object sender, InitializeRowEventArgs e );
}
