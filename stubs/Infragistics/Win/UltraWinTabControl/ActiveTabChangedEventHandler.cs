// Stand-in for the missing rest of the control library: handles a change of the active tab.
namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>Handles a change of the active tab.</summary>
	public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);
}
