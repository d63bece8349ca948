// Stand-in for the missing rest of the control library: the calc manager's design information for the formula builder (its functions by category).
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinCalcManager
{
	/// <summary>The functions a calc manager offers to the formula builder, grouped by category.</summary>
	public interface IFormulaBuilderInfo
	{
		/// <summary>All functions.</summary>
		UltraCalcFunction[] GetAllFunctions();

		/// <summary>The functions without a category.</summary>
		UltraCalcFunction[] GetUnassignedFunctions();

		/// <summary>The distinct function categories.</summary>
		string[] GetUniqueFunctionCategories();

		/// <summary>The functions of a category.</summary>
		UltraCalcFunction[] GetFunctions(string category);
	}
}
