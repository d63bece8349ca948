// Stand-in for the missing rest of the control library: the kinds of calculator buttons.
namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>The kinds of calculator buttons.</summary>
	public enum CalculatorButtonType
	{
		/// <summary>A digit or decimal point.</summary>
		Numeric,
		/// <summary>A pending operator (+, -, *, /).</summary>
		Operator,
		/// <summary>An operator applied at once to the shown value (square root, sign, ...).</summary>
		OperatorImmediateAction,
		/// <summary>An operator that performs the pending calculations (=).</summary>
		OperatorPerformPendingCalculations,
		/// <summary>An operator applied at once, then the pending calculations are performed (%).</summary>
		OperatorPerformImmediateThenPendingCalculations,
		/// <summary>An action that leaves the shown value (clear, memory, ...).</summary>
		ActionButton,
	}
}
