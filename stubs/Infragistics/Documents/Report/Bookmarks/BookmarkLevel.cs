// Stand-in for the missing rest of the control library: a bookmark level of a report.
namespace Infragistics.Documents.Report.Bookmarks
{
	/// <summary>A heading level that becomes bookmarks.</summary>
	public class BookmarkLevel
	{
		/// <summary>Whether bookmarks of this level show their children at first.</summary>
		public bool Opened { get; set; }
	}
}
