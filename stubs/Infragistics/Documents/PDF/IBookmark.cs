// Stand-in for the missing rest of the control library: a bookmark (outline entry) of a PDF document.
namespace Infragistics.Documents.PDF
{
	/// <summary>A bookmark of the document; bookmarks nest.</summary>
	public interface IBookmark
	{
		/// <summary>Adds a bookmark below this one that goes to the point on the page.</summary>
		IBookmark AddBookmark( int pageIndex, float x, float y, string title, bool opened );
	}
}
