// Stand-in for the missing rest of the control library: the reader of a file buffer.
using System.IO;

namespace Infragistics.Documents.Utils
{
	/// <summary>Reads a record of a file buffer's stream from its marker on.</summary>
	internal class BufferReader : IReader
	{
		private BinaryReader reader;

		/// <summary>Starts reading at the position.</summary>
		public BufferReader( Stream stream, long position )
		{
			stream.Position = position;
			this.reader = new BinaryReader( stream );
		}

		/// <summary>Reads an int.</summary>
		public int ReadInt() { return this.reader.ReadInt32(); }
		/// <summary>Reads a float.</summary>
		public float ReadFloat() { return this.reader.ReadSingle(); }
		/// <summary>Reads a bool.</summary>
		public bool ReadBoolean() { return this.reader.ReadBoolean(); }
		/// <summary>Reads a char.</summary>
		public char ReadChar() { return this.reader.ReadChar(); }
	}
}
