// Stand-in for the missing rest of the control library: how a PDF viewer first shows a document.
namespace Infragistics.Documents.PDF
{
	/// <summary>How a viewer first shows the document.</summary>
	public enum DisplayMode
	{
		/// <summary>Pages only.</summary>
		Default,
		/// <summary>Pages with the bookmark pane.</summary>
		Bookmarks,
		/// <summary>Pages with thumbnails.</summary>
		Thumbnails,
		/// <summary>Full screen.</summary>
		FullScreen,
	}
}
