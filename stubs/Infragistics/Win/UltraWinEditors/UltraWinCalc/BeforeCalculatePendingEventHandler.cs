// Stand-in for the missing rest of the control library: handles the event raised before a pending calculation.
namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>Handles the event raised before a pending calculation.</summary>
	public delegate void BeforeCalculatePendingEventHandler(object sender, OnCalculatePendingEventArgs e);
}
