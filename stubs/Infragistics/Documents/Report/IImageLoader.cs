// Stand-in for the missing rest of the control library: a report service that loads images named by a report.
namespace Infragistics.Documents.Report
{
	/// <summary>A report service that loads images named by a report; the engine calls none of its members.</summary>
	public interface IImageLoader
	{
	}
}
