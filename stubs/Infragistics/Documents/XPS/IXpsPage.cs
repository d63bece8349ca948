// Stand-in for the missing rest of the control library: a page of an XPS document.
namespace Infragistics.Documents.XPS
{
	/// <summary>A page of an XPS document.</summary>
	public interface IXpsPage
	{
		/// <summary>The page's drawing surface.</summary>
		Infragistics.Documents.Graphics.IGraphics Graphics { get; }
	}
}
