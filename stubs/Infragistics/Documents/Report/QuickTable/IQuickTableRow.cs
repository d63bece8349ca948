// Stand-in for the missing rest of the control library: a row of a quick table of a report.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>A row of a quick table: its cells take the columns in order.</summary>
	public interface IQuickTableRow
	{
		/// <summary>Adds a cell holding the text.</summary>
		ITextCell AddCell( string text );
	}
}
