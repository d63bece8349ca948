// Stand-in for the missing rest of the control library: a cell of a quick table of a report that holds other content.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>A cell holding other content.</summary>
	public interface IContainerCell
	{
	}
}
