// Stand-in for the missing rest of the control library: handles a closed tab.
namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>Handles a closed tab.</summary>
	public delegate void TabClosedEventHandler(object sender, TabClosedEventArgs e);
}
