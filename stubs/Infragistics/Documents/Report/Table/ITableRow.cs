// Stand-in for the missing rest of the control library: a row of a report table.
namespace Infragistics.Documents.Report.Table
{
	/// <summary>A row of a table.</summary>
	public interface ITableRow
	{
	}
}
