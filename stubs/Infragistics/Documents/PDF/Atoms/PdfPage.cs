// Stand-in for the missing rest of the control library: a page of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>A page: its size, its content stream and the resources the content uses.</summary>
	internal class PdfPage : AtomBase, IPdfPage
	{
		private PdfPageCollection parent;
		private float width;
		private float height;
		private PdfGraphics graphics;
		private ContentStream content;

		/// <summary>Creates the page.</summary>
		public PdfPage( PdfPageCollection parent, float width, float height )
		{
			this.parent = parent;
			this.width = width;
			this.height = height;
			this.graphics = new PdfGraphics( this );
		}

		/// <summary>Width in points.</summary>
		public float Width { get { return this.width; } }

		/// <summary>Height in points.</summary>
		public float Height { get { return this.height; } }

		/// <summary>The drawing surface.</summary>
		public Infragistics.Documents.Graphics.IGraphics Graphics { get { return this.graphics; } }

		/// <summary>Adds the page's content stream.</summary>
		public override void AddNotify()
		{
			this.content = new ContentStream( this.graphics );
			this.Document.Add( this.content );
		}

		/// <summary>Writes the page dictionary.</summary>
		protected override void WriteBody( Writer writer )
		{
			string annotations = this.graphics.GetAnnotations();
			writer.Write( "<< /Type /Page /Parent " + Ref( this.parent ) + " /MediaBox [0 0 " + Writer.Num( this.width ) + " " + Writer.Num( this.height ) + "]"
				+ " /Resources " + this.graphics.GetResources() + " /Contents " + Ref( this.content )
				+ ( annotations != null ? " /Annots " + annotations : "" ) + " >>" );
		}
	}
}
