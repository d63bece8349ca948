// Stand-in for the missing rest of the control library: a compiled formula attached to a reference.
namespace Infragistics.Win.CalcEngine
{
	/// <summary>A compiled formula attached to a reference.</summary>
	public interface IUltraCalcFormula
	{
		/// <summary>True when the formula text could not be parsed.</summary>
		bool HasSyntaxError { get; }
	}
}
