// Stand-in for the missing rest of the control library: the catalog (root) of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>The document catalog: pages, outlines, viewer preferences, attachments.</summary>
	internal class Catalog : AtomBase
	{
		private PdfPageCollection pages;
		private Bookmark bookmarks;
		private ViewerPreferences viewerPreferences;

		/// <summary>Creates the catalog.</summary>
		public Catalog( PdfPageCollection pages, Bookmark bookmarks, ViewerPreferences viewerPreferences )
		{
			this.pages = pages;
			this.bookmarks = bookmarks;
			this.viewerPreferences = viewerPreferences;
		}

		/// <summary>The attachments' name tree, if any.</summary>
		public EmbeddedFiles EmbeddedFiles { get; set; }

		/// <summary>The form holding the signature, if any.</summary>
		public AcroForm AcroForm { get; set; }

		/// <summary>Writes the dictionary.</summary>
		protected override void WriteBody( Writer writer )
		{
			string s = "<< /Type /Catalog /Pages " + Ref( this.pages ) + " /ViewerPreferences " + Ref( this.viewerPreferences );
			if ( this.bookmarks.HasChildren )
				s += " /Outlines " + Ref( this.bookmarks );
			switch ( this.Document.DisplayMode )
			{
				case DisplayMode.Bookmarks: s += " /PageMode /UseOutlines"; break;
				case DisplayMode.Thumbnails: s += " /PageMode /UseThumbs"; break;
				case DisplayMode.FullScreen: s += " /PageMode /FullScreen"; break;
			}
			if ( this.EmbeddedFiles != null )
				s += " /Names << /EmbeddedFiles " + Ref( this.EmbeddedFiles ) + " >>";
			if ( this.AcroForm != null )
				s += " /AcroForm " + Ref( this.AcroForm );
			writer.Write( s + " >>" );
		}
	}
}
