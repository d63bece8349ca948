// Stand-in for the missing rest of the control library: writes the zip container of an .xlsx file.
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// Writes a zip archive of deflated entries (the container of an Office Open XML file).
	/// </summary>
	internal class ZipPackageWriter
	{
		private Stream stream;
		private MemoryStream central = new MemoryStream();
		private int count;
		private static uint[] crcTable;

		/// <summary>Creates the writer over the stream.</summary>
		public ZipPackageWriter( Stream stream )
		{
			this.stream = stream;
		}

		/// <summary>Adds an entry with the UTF-8 text.</summary>
		public void Add( string name, string text )
		{
			this.Add( name, new UTF8Encoding( false ).GetBytes( text ) );
		}

		/// <summary>Adds a deflated entry.</summary>
		public void Add( string name, byte[] data )
		{
			byte[] nameBytes = Encoding.UTF8.GetBytes( name );
			MemoryStream ms = new MemoryStream();
			using ( DeflateStream ds = new DeflateStream( ms, CompressionMode.Compress, true ) )
				ds.Write( data, 0, data.Length );
			byte[] packed = ms.ToArray();
			uint crc = Crc32( data );
			long offset = this.Position;

			BinaryWriter w = new BinaryWriter( this.stream );
			w.Write( 0x04034b50u ); w.Write( (ushort)20 ); w.Write( (ushort)0x0800 ); w.Write( (ushort)8 );
			w.Write( (ushort)0 ); w.Write( (ushort)0x21 ); w.Write( crc ); w.Write( (uint)packed.Length ); w.Write( (uint)data.Length );
			w.Write( (ushort)nameBytes.Length ); w.Write( (ushort)0 ); w.Write( nameBytes ); w.Write( packed );
			w.Flush();
			this.written += 30 + nameBytes.Length + packed.Length;

			BinaryWriter c = new BinaryWriter( this.central );
			c.Write( 0x02014b50u ); c.Write( (ushort)20 ); c.Write( (ushort)20 ); c.Write( (ushort)0x0800 ); c.Write( (ushort)8 );
			c.Write( (ushort)0 ); c.Write( (ushort)0x21 ); c.Write( crc ); c.Write( (uint)packed.Length ); c.Write( (uint)data.Length );
			c.Write( (ushort)nameBytes.Length ); c.Write( (ushort)0 ); c.Write( (ushort)0 ); c.Write( (ushort)0 ); c.Write( (ushort)0 );
			c.Write( 0u ); c.Write( (uint)offset ); c.Write( nameBytes );
			c.Flush();
			this.count++;
		}

		private long written;

		private long Position { get { return this.written; } }

		/// <summary>Writes the central directory; the archive is complete.</summary>
		public void Finish()
		{
			byte[] dir = this.central.ToArray();
			BinaryWriter w = new BinaryWriter( this.stream );
			w.Write( dir );
			w.Write( 0x06054b50u ); w.Write( (ushort)0 ); w.Write( (ushort)0 ); w.Write( (ushort)this.count ); w.Write( (ushort)this.count );
			w.Write( (uint)dir.Length ); w.Write( (uint)this.Position ); w.Write( (ushort)0 );
			w.Flush();
		}

		private static uint Crc32( byte[] data )
		{
			if ( crcTable == null )
			{
				uint[] table = new uint[256];
				for ( uint n = 0; n < 256; n++ )
				{
					uint c = n;
					for ( int k = 0; k < 8; k++ )
						c = ( c & 1 ) != 0 ? 0xEDB88320u ^ ( c >> 1 ) : c >> 1;
					table[n] = c;
				}
				crcTable = table;
			}
			uint crc = 0xFFFFFFFFu;
			foreach ( byte b in data )
				crc = crcTable[( crc ^ b ) & 0xFF] ^ ( crc >> 8 );
			return crc ^ 0xFFFFFFFFu;
		}
	}
}
