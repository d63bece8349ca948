// Stand-in for the missing rest of the control library: the bookmark settings of a report.
namespace Infragistics.Documents.Report.Bookmarks
{
	/// <summary>The bookmark settings of a report: the heading levels that become bookmarks.</summary>
	public interface IBookmarks
	{
		/// <summary>Adds a heading level (the next deeper) that becomes bookmarks.</summary>
		BookmarkLevel AddLevel();
	}
}
