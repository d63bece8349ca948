// Stand-in for the missing rest of the control library: a temporary file buffer that publishing may use for large content.
using System.IO;

namespace Infragistics.Documents.Utils
{
	/// <summary>
	/// A temporary file buffer that documents may use to keep large content out of memory; content here stays in memory.
	/// </summary>
	public class FileBuffer
	{
		/// <summary>Creates a buffer.</summary>
		public FileBuffer()
		{
		}

		private MemoryStream stream = new MemoryStream();

		/// <summary>A writer for a new record at the end of the buffer.</summary>
		internal IWriter GetWriter()
		{
			return new BufferWriter( this, this.stream );
		}

		/// <summary>A reader of the record the marker points at.</summary>
		internal IReader GetReader( IMarker marker )
		{
			return new BufferReader( this.stream, ((BufferMarker)marker).Position );
		}
	}
}
