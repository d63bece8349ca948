// Stand-in for the missing rest of the control library: the cells of a report table row.
namespace Infragistics.Documents.Report.Table
{
	/// <summary>The cells of a row in order.</summary>
	internal class TableCellCollection : System.Collections.Generic.List<TableCell>
	{
	}
}
