// Stand-in for the missing rest of the control library: the calculation manager as formulas and libraries see it.
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>The calculation manager as formulas and function libraries see it.</summary>
	public interface IUltraCalcManager
	{
		/// <summary>The reference with the absolute name, or null.</summary>
		IUltraCalcReference GetReference(string referenceName);

		/// <summary>Reports a formula error to the handlers and returns what they chose to show.</summary>
		FormulaCalculationErrorEventArgs RaiseFormulaError(IUltraCalcReference reference, object errorValue, UltraCalcErrorValue errorInfo, System.Drawing.Icon errorIcon);
	}
}
