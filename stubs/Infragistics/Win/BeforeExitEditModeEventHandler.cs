// Stand-in for the missing rest of the control library: handles the event raised before an editor leaves edit mode.
namespace Infragistics.Win
{
	/// <summary>Handles the event raised before an editor leaves edit mode.</summary>
	public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
}
