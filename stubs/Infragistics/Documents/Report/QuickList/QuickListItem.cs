// Stand-in for the missing rest of the control library: one item of a quick list in a report.
namespace Infragistics.Documents.Report.QuickList
{
	/// <summary>One item of a quick list (no member is used by the callers yet).</summary>
	internal class QuickListItem
	{
	}
}
