// Stand-in for the missing rest of the control library: the data of a file attached to a PDF file.
using System.IO;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>The data stream of an attached file.</summary>
	internal class EmbeddedFileStream : AtomBase
	{
		private Attachment attachment;

		/// <summary>Creates the stream.</summary>
		public EmbeddedFileStream( Attachment attachment )
		{
			this.attachment = attachment;
		}

		/// <summary>Writes the stream.</summary>
		protected override void WriteBody( Writer writer )
		{
			MemoryStream ms = new MemoryStream();
			this.attachment.Content.CopyTo( ms );
			WriteStream( writer, "/Type /EmbeddedFile", ms.ToArray() );
		}
	}
}
