// Stand-in for the missing rest of the control library: handles a failed calculation.
namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>Handles a failed calculation.</summary>
	public delegate void BeforeDefaultCalculationFailEventHandler(object sender, OnDefaultCalculationFailEventArgs e);
}
