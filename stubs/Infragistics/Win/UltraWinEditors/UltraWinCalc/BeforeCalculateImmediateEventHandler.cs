// Stand-in for the missing rest of the control library: handles the event raised before an immediate calculation.
namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>Handles the event raised before an immediate calculation or action.</summary>
	public delegate void BeforeCalculateImmediateEventHandler(object sender, OnCalculateImmediateEventArgs e);
}
