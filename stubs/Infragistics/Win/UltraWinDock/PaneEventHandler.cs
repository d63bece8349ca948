// Stand-in for the missing rest of the control library: the handler of pane events.
namespace Infragistics.Win.UltraWinDock
{
	/// <summary>Handles an event about a pane.</summary>
	public delegate void PaneEventHandler(object sender, PaneEventArgs e);
}
