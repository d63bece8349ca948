// Stand-in for the missing rest of the control library: the page tree of a PDF file.
using System.Collections.Generic;
using System.Text;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>The page tree: the document's pages in order.</summary>
	internal class PdfPageCollection : AtomBase
	{
		private List<PdfPage> pages = new List<PdfPage>();

		/// <summary>Number of pages.</summary>
		public int Count { get { return this.pages.Count; } }

		/// <summary>The page at the index.</summary>
		public PdfPage this[int index] { get { return this.pages[index]; } }

		/// <summary>Adds the page.</summary>
		public void Add( PdfPage page )
		{
			this.pages.Add( page );
		}

		/// <summary>Writes the page tree node.</summary>
		protected override void WriteBody( Writer writer )
		{
			StringBuilder sb = new StringBuilder( "<< /Type /Pages /Kids [" );
			foreach ( PdfPage page in this.pages )
				sb.Append( ' ' ).Append( Ref( page ) );
			sb.Append( " ] /Count " ).Append( this.pages.Count ).Append( " >>" );
			writer.Write( sb.ToString() );
		}
	}
}
