// Stand-in for the missing rest of the control library: the header row of a quick table.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>The header row of a quick table.</summary>
	public interface IQuickTableHeader : IQuickTableRow
	{
	}
}
