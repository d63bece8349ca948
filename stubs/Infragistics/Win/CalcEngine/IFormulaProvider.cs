// Stand-in for the missing rest of the control library: an object whose formula can be edited: its reference, formula and calc manager.
namespace Infragistics.Win.CalcEngine
{
	/// <summary>An object that has a formula: its reference, the formula text and the calc manager evaluating it.</summary>
	public interface IFormulaProvider
	{
		/// <summary>Gets the reference of the object holding the formula.</summary>
		IUltraCalcReference Reference { get; }

		/// <summary>Gets or sets the formula text.</summary>
		string Formula { get; set; }

		/// <summary>Gets the calc manager evaluating the formula.</summary>
		Infragistics.Win.UltraWinCalcManager.IUltraCalcManager CalcManager { get; }
	}
}
