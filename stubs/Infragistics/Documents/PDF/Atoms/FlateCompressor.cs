// Stand-in for the missing rest of the control library: the zlib compressor of PDF streams.
using System.IO;
using System.IO.Compression;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>Compresses stream data in the zlib format that FlateDecode reads.</summary>
	internal class FlateCompressor
	{
		/// <summary>The data compressed (zlib header, deflate data, Adler-32).</summary>
		public byte[] Compress( byte[] data )
		{
			MemoryStream ms = new MemoryStream();
			ms.WriteByte( 0x78 );
			ms.WriteByte( 0x9C );
			using ( DeflateStream ds = new DeflateStream( ms, CompressionMode.Compress, true ) )
				ds.Write( data, 0, data.Length );
			uint a = 1, b = 0;
			foreach ( byte x in data )
			{
				a = ( a + x ) % 65521;
				b = ( b + a ) % 65521;
			}
			uint adler = ( b << 16 ) | a;
			ms.WriteByte( (byte)( adler >> 24 ) );
			ms.WriteByte( (byte)( adler >> 16 ) );
			ms.WriteByte( (byte)( adler >> 8 ) );
			ms.WriteByte( (byte)adler );
			return ms.ToArray();
		}
	}
}
