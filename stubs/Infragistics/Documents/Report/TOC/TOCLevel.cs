// Stand-in for the missing rest of the control library: a table of contents level.
namespace Infragistics.Documents.Report.TOC
{
	/// <summary>A heading level listed in the table of contents.</summary>
	public class TOCLevel
	{
	}
}
