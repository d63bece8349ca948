// Stand-in for the missing rest of the control library: a report service that loads font files for a report.
namespace Infragistics.Documents.Report
{
	/// <summary>A report service that loads font files for a report; the engine calls none of its members.</summary>
	public interface IFontLoader
	{
	}
}
