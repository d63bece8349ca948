// Stand-in for the missing rest of the control library: a picture cell of a quick table of a report.
namespace Infragistics.Documents.Report.QuickTable
{
	/// <summary>A cell holding a picture, fitted to its width.</summary>
	public interface IImageCell
	{
	}
}
