// Stand-in for the missing rest of the control library: the number styles of page numbers.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>How a page number is written.</summary>
	public enum PageNumberFormat
	{
		/// <summary>1, 2, 3.</summary>
		Decimal,
		/// <summary>i, ii, iii.</summary>
		LowerRoman,
		/// <summary>I, II, III.</summary>
		UpperRoman,
		/// <summary>a, b, c.</summary>
		LowerLetters,
		/// <summary>A, B, C.</summary>
		UpperLetters,
	}
}
