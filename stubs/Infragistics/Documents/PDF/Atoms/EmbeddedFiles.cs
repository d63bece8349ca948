// Stand-in for the missing rest of the control library: the attachments name tree of a PDF file.
using System.Collections.Generic;
using System.Text;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>The name tree of the attached files.</summary>
	internal class EmbeddedFiles : AtomBase
	{
		private AttachmentCollection attachments;
		private List<EmbeddedFileStream> streams = new List<EmbeddedFileStream>();

		/// <summary>Creates the tree.</summary>
		public EmbeddedFiles( AttachmentCollection attachments )
		{
			this.attachments = attachments;
		}

		/// <summary>Adds the data stream of each file.</summary>
		public override void AddNotify()
		{
			foreach ( Attachment attachment in this.attachments )
			{
				EmbeddedFileStream s = new EmbeddedFileStream( attachment );
				this.streams.Add( s );
				this.Document.Add( s );
			}
		}

		/// <summary>Writes the tree.</summary>
		protected override void WriteBody( Writer writer )
		{
			StringBuilder sb = new StringBuilder( "<< /Names [" );
			for ( int i = 0; i < this.attachments.Count; i++ )
			{
				Attachment a = this.attachments[i];
				string name = Writer.TextString( a.Name );
				sb.Append( ' ' ).Append( name ).Append( " << /Type /Filespec /F " ).Append( name ).Append( " /UF " ).Append( name );
				if ( a.Description != null )
					sb.Append( " /Desc " ).Append( Writer.TextString( a.Description ) );
				sb.Append( " /EF << /F " ).Append( Ref( this.streams[i] ) ).Append( " >> >>" );
			}
			writer.Write( sb.Append( " ] >>" ).ToString() );
		}
	}
}
