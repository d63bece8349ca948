// Stand-in for the missing rest of the control library: the bookmark levels of a report.
using System.Collections.Generic;

namespace Infragistics.Documents.Report.Bookmarks
{
	/// <summary>The bookmark levels, top first.</summary>
	public class BookmarkLevelCollection : List<BookmarkLevel>
	{
	}
}
