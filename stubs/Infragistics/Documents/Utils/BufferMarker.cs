// Stand-in for the missing rest of the control library: the marker a file buffer's writer returns.
namespace Infragistics.Documents.Utils
{
	/// <summary>The start of one record in a file buffer.</summary>
	internal class BufferMarker : IMarker
	{
		/// <summary>Marks the record starting at the position.</summary>
		public BufferMarker( FileBuffer fileBuffer, long position )
		{
			this.FileBuffer = fileBuffer;
			this.Position = position;
		}

		/// <summary>The buffer.</summary>
		public FileBuffer FileBuffer { get; private set; }
		/// <summary>Where the record starts.</summary>
		public long Position { get; private set; }
	}
}
