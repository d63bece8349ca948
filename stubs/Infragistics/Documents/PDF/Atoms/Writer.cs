// Stand-in for the missing rest of the control library: the byte writer of a PDF file.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>
	/// Writes the bytes of a PDF file and counts them (for the cross-reference offsets).
	/// </summary>
	internal class Writer
	{
		private Stream stream;
		private int counter;

		/// <summary>Creates the writer over the stream.</summary>
		public Writer( Stream stream )
		{
			this.stream = stream;
		}

		/// <summary>The stream written to.</summary>
		public Stream Stream { get { return this.stream; } }

		/// <summary>Number of bytes written.</summary>
		public int Counter { get { return this.counter; } }

		/// <summary>Writes the text as single bytes.</summary>
		public void Write( string text )
		{
			this.Write( Latin1( text ) );
		}

		/// <summary>Writes the number.</summary>
		public void Write( int value )
		{
			this.Write( value.ToString( CultureInfo.InvariantCulture ) );
		}

		/// <summary>Writes one byte.</summary>
		public void Write( byte value )
		{
			this.stream.WriteByte( value );
			this.counter++;
		}

		/// <summary>Writes the bytes.</summary>
		public void Write( byte[] data )
		{
			this.stream.Write( data, 0, data.Length );
			this.counter += data.Length;
		}

		/// <summary>A number as PDF writes it (invariant, at most three decimals).</summary>
		public static string Num( float value )
		{
			return Math.Round( value, 3 ).ToString( "0.###", CultureInfo.InvariantCulture );
		}

		/// <summary>The text as single bytes in the PDF standard (WinAnsi) encoding; other characters become '?'.</summary>
		public static byte[] Latin1( string text )
		{
			byte[] bytes = new byte[text.Length];
			for ( int i = 0; i < text.Length; i++ )
			{
				char ch = text[i];
				int b;
				switch ( ch )
				{
					case '\u20AC': b = 0x80; break;
					case '\u2018': b = 0x91; break;
					case '\u2019': b = 0x92; break;
					case '\u201C': b = 0x93; break;
					case '\u201D': b = 0x94; break;
					case '\u2022': b = 0x95; break;
					case '\u2013': b = 0x96; break;
					case '\u2014': b = 0x97; break;
					default: b = ch < 256 ? ch : '?'; break;
				}
				bytes[i] = (byte)b;
			}
			return bytes;
		}

		/// <summary>A literal string "(...)" with its special characters escaped.</summary>
		public static string LiteralString( string text )
		{
			StringBuilder sb = new StringBuilder( "(" );
			foreach ( char ch in text ?? string.Empty )
			{
				if ( ch == '(' || ch == ')' || ch == '\\' )
					sb.Append( '\\' );
				if ( ch == '\r' )
					sb.Append( "\\r" );
				else if ( ch == '\n' )
					sb.Append( "\\n" );
				else
					sb.Append( ch );
			}
			return sb.Append( ')' ).ToString();
		}

		/// <summary>A text string for document information: literal when single-byte, else UTF-16 hex.</summary>
		public static string TextString( string text )
		{
			text = text ?? string.Empty;
			foreach ( char ch in text )
			{
				if ( ch > 255 )
				{
					StringBuilder sb = new StringBuilder( "<FEFF" );
					foreach ( char c in text )
						sb.Append( ( (int)c ).ToString( "X4" ) );
					return sb.Append( '>' ).ToString();
				}
			}
			return LiteralString( text );
		}

		/// <summary>A PDF date "(D:yyyyMMddHHmmss)".</summary>
		public static string Date( DateTime value )
		{
			return "(D:" + value.ToString( "yyyyMMddHHmmss", CultureInfo.InvariantCulture ) + ")";
		}
	}
}
