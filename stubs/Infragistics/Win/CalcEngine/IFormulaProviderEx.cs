// Stand-in for the missing rest of the control library: a formula provider that also names the top reference node the formula dialog shows.
namespace Infragistics.Win.CalcEngine
{
	/// <summary>A formula provider that supplies an extra top node for the formula dialog's operand tree.</summary>
	public interface IFormulaProviderEx : IFormulaProvider
	{
		/// <summary>The node shown first in the operand tree; null for none.</summary>
		ReferenceNode FormulaDialogReferenceNode { get; }
	}
}
