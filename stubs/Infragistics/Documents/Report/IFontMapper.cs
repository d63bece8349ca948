// Stand-in for the missing rest of the control library: a report service that maps font names to font files.
namespace Infragistics.Documents.Report
{
	/// <summary>A report service that maps font names to font files; the engine calls none of its members.</summary>
	public interface IFontMapper
	{
	}
}
