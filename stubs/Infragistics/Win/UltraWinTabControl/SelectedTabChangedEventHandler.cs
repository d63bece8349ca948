// Stand-in for the missing rest of the control library: handles a change of the selected tab.
namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>Handles a change of the selected tab.</summary>
	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
}
