// Stand-in for the missing rest of the control library: the row a quick table shows where it breaks to a new page.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>The row a quick table shows where it breaks to a new page.</summary>
	public interface IQuickTableDivider : IQuickTableRow
	{
	}
}
