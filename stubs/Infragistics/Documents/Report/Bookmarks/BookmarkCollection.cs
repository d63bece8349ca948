// Stand-in for the missing rest of the control library: bookmarks below a bookmark.
using System.Collections.Generic;

namespace Infragistics.Documents.Report.Bookmarks
{
	/// <summary>The bookmarks below a bookmark.</summary>
	internal class BookmarkCollection : List<Bookmark>
	{
	}
}
