// Stand-in for the missing rest of the control library: a cell of a Worksheet.
namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// A worksheet cell holding one value (text, number, boolean or date).
	/// </summary>
	public class WorksheetCell
	{
		/// <summary>The cell's value; null leaves the cell empty.</summary>
		public object Value { get; set; }
	}
}
