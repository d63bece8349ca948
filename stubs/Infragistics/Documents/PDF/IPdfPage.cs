// Stand-in for the missing rest of the control library: a page of a PDF document.
namespace Infragistics.Documents.PDF
{
	/// <summary>A page of the document and its drawing surface.</summary>
	public interface IPdfPage
	{
		/// <summary>Width in points.</summary>
		float Width { get; }
		/// <summary>Height in points.</summary>
		float Height { get; }
		/// <summary>The page's drawing surface (points, origin top left).</summary>
		Infragistics.Documents.Graphics.IGraphics Graphics { get; }
	}
}
