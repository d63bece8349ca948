// Stand-in for the missing rest of the control library: handles an event naming a calculator button.
namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>Handles an event naming a calculator button.</summary>
	public delegate void CalculatorButtonEventHandler(object sender, CalculatorButtonEventArgs e);
}
