// Stand-in for the missing rest of the control library: the writer of a file buffer.
using System.IO;

namespace Infragistics.Documents.Utils
{
	/// <summary>Appends one record at the end of a file buffer's stream.</summary>
	internal class BufferWriter : IWriter
	{
		private FileBuffer buffer;
		private BinaryWriter writer;
		private long start;

		/// <summary>Starts a record at the end of the stream.</summary>
		public BufferWriter( FileBuffer buffer, Stream stream )
		{
			this.buffer = buffer;
			stream.Seek( 0, SeekOrigin.End );
			this.start = stream.Position;
			this.writer = new BinaryWriter( stream );
		}

		/// <summary>Writes an int.</summary>
		public void WriteInt( int value ) { this.writer.Write( value ); }
		/// <summary>Writes a float.</summary>
		public void WriteFloat( float value ) { this.writer.Write( value ); }
		/// <summary>Writes a bool.</summary>
		public void WriteBoolean( bool value ) { this.writer.Write( value ); }
		/// <summary>Writes a char.</summary>
		public void WriteChar( char value ) { this.writer.Write( value ); }

		/// <summary>Ends the record.</summary>
		public IMarker Close()
		{
			this.writer.Flush();
			return new BufferMarker( this.buffer, this.start );
		}
	}
}
