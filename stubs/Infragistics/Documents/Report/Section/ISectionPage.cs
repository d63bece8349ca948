// Stand-in for the missing rest of the control library: a page of its own in a report section.
namespace Infragistics.Documents.Report.Section
{
	/// <summary>A page of its own in a section.</summary>
	public interface ISectionPage
	{
	}
}
