// Stand-in for the missing rest of the control library: the handler of the event raised when a pane is set up.
namespace Infragistics.Win.UltraWinDock
{
	/// <summary>Handles the event raised when a pane is set up.</summary>
	public delegate void InitializePaneEventHandler(object sender, InitializePaneEventArgs e);
}
