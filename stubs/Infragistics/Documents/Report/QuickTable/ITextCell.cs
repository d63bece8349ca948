// Stand-in for the missing rest of the control library: a text cell of a quick table of a report.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>A cell holding text.</summary>
	public interface ITextCell
	{
	}
}
