// Stand-in for the missing rest of the control library: grid enumeration FilterEvaluationTrigger (when a filter row applies its filter).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>when a filter row applies its filter</summary>
	public enum FilterEvaluationTrigger
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>OnCellValueChange.</summary>
		OnCellValueChange,
		/// <summary>OnEnterKey.</summary>
		OnEnterKey,
		/// <summary>OnLeaveCell.</summary>
		OnLeaveCell,
		/// <summary>OnLeaveRow.</summary>
		OnLeaveRow,
	}
}
