// Stand-in for the missing rest of the control library: the content stream of a PDF page.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>The drawing operators of a page, written uncompressed.</summary>
	internal class ContentStream : AtomBase
	{
		private PdfGraphics graphics;

		/// <summary>Creates the stream over the page's drawing surface.</summary>
		public ContentStream( PdfGraphics graphics )
		{
			this.graphics = graphics;
		}

		/// <summary>Writes the stream.</summary>
		protected override void WriteBody( Writer writer )
		{
			WriteStream( writer, string.Empty, this.graphics.GetContent() );
		}
	}
}
