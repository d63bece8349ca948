// Stand-in for the missing rest of the control library: the footer row of a quick table.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>The footer row of a quick table.</summary>
	public interface IQuickTableFooter : IQuickTableRow
	{
	}
}
