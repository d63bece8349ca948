// Stand-in for the missing rest of the control library: the handler of MDI tab events.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>Handles an event about an MDI tab.</summary>
	public delegate void MdiTabEventHandler(object sender, MdiTabEventArgs e);
}
