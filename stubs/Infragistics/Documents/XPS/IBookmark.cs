// Stand-in for the missing rest of the control library: a bookmark of an XPS document.
namespace Infragistics.Documents.XPS
{
	/// <summary>A bookmark of an XPS document.</summary>
	public interface IBookmark
	{
		/// <summary>Adds a bookmark below this one.</summary>
		IBookmark AddBookmark( int pageIndex, float x, float y, string title );
	}
}
