// Stand-in for the missing rest of the control library: a table of a report.
namespace Infragistics.Documents.Report.Table
{
	/// <summary>A table: rows of cells whose widths are fixed or share the rest of the width.</summary>
	public interface ITable
	{
	}
}
