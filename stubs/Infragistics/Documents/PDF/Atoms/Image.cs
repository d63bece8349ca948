// Stand-in for the missing rest of the control library: an image XObject of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>An image of the document, written as RGB data compressed with FlateDecode.</summary>
	internal class Image : AtomBase
	{
		private int index;
		private Infragistics.Documents.Graphics.Image image;

		/// <summary>Creates the image object.</summary>
		public Image( int index, Infragistics.Documents.Graphics.Image image )
		{
			this.index = index;
			this.image = image;
		}

		/// <summary>Writes the image stream.</summary>
		protected override void WriteBody( Writer writer )
		{
			byte[] data = new FlateCompressor().Compress( this.image.GetRgbBytes() );
			WriteStream( writer, "/Type /XObject /Subtype /Image /Width " + this.image.Width + " /Height " + this.image.Height
				+ " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /FlateDecode", data );
		}
	}
}
