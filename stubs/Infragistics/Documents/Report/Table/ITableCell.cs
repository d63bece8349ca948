// Stand-in for the missing rest of the control library: a cell of a report table.
namespace Infragistics.Documents.Report.Table
{
	/// <summary>A cell of a table row.</summary>
	public interface ITableCell
	{
	}
}
