// Stand-in for the missing rest of the control library: the bookmarks of a report.
namespace Infragistics.Documents.Report.Bookmarks
{
	/// <summary>The bookmarks built from a report's headings.</summary>
	internal class Bookmarks : IBookmarks
	{
		private BookmarkLevelCollection levels = new BookmarkLevelCollection();

		/// <summary>The top of the bookmark tree (rebuilt by each layout).</summary>
		public Bookmark Root { get; set; }

		/// <summary>The heading levels that become bookmarks.</summary>
		public BookmarkLevelCollection Levels { get { return this.levels; } }

		/// <summary>Adds the next deeper level.</summary>
		public BookmarkLevel AddLevel()
		{
			BookmarkLevel level = new BookmarkLevel();
			this.levels.Add( level );
			return level;
		}
	}
}
