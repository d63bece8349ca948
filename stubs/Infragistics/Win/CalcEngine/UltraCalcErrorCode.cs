// Stand-in for the missing rest of the control library: the kinds of calculation errors.
namespace Infragistics.Win.CalcEngine
{
	/// <summary>The kinds of calculation errors.</summary>
	public enum UltraCalcErrorCode
	{
		/// <summary>A generic error (#ERROR!).</summary>
		Generic,
		/// <summary>A wrong value or argument (#VALUE!).</summary>
		ValueParameter,
		/// <summary>A bad reference (#REF!).</summary>
		Reference,
		/// <summary>Division by zero (#DIV/0!).</summary>
		Div,
		/// <summary>A number out of range (#NUM!).</summary>
		Num,
		/// <summary>No value available (#N/A).</summary>
		NA,
		/// <summary>An unknown name (#NAME?).</summary>
		Name,
		/// <summary>A null intersection (#NULL!).</summary>
		Null,
		/// <summary>A circular reference.</summary>
		Circularity,
	}
}
