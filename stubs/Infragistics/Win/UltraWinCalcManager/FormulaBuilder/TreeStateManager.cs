// Stand-in for the missing rest of the control library: keeps the expanded state of the formula builder's trees between dialog openings.
namespace Infragistics.Win.UltraWinCalcManager.FormulaBuilder
{
	/// <summary>Keeps the expanded state of a formula builder tree between dialog openings.</summary>
	internal class TreeStateManager
	{
	}
}
