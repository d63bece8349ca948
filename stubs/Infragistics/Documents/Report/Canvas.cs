// Stand-in for the missing rest of the control library: a report canvas, drawing recorded for playback.
using System.IO;
using System.Text;

namespace Infragistics.Documents.Report
{
	/// <summary>A canvas of a report: its drawing calls recorded in a stream, played back when its area is drawn.</summary>
	internal class Canvas
	{
		/// <summary>Creates an empty canvas of the report.</summary>
		public Canvas( Report report )
		{
			this.Report = report;
			this.Stream = new MemoryStream();
		}

		/// <summary>The report (its fonts, brushes, pens and images are referred to by index).</summary>
		public Report Report { get; private set; }
		/// <summary>The recorded calls.</summary>
		public Stream Stream { get; private set; }

		/// <summary>Reads a recorded canvas: a byte a call, then its arguments (little-endian).</summary>
		internal class Reader
		{
			private BinaryReader reader;

			/// <summary>Creates the reader of the stream.</summary>
			public Reader( Stream stream )
			{
				this.Stream = stream;
				this.reader = new BinaryReader( stream, Encoding.UTF8 );
			}

			/// <summary>The stream.</summary>
			public Stream Stream { get; private set; }

			/// <summary>The next byte, or -1 at the end.</summary>
			public int ReadByte() { return this.Stream.ReadByte(); }
			/// <summary>A whole number.</summary>
			public int ReadInt() { return this.reader.ReadInt32(); }
			/// <summary>A number.</summary>
			public float ReadFloat() { return this.reader.ReadSingle(); }
			/// <summary>A flag.</summary>
			public bool ReadBoolean() { return this.reader.ReadBoolean(); }
			/// <summary>A string (length first).</summary>
			public string ReadString() { return this.reader.ReadString(); }

			/// <summary>Points: their count, then x and y of each.</summary>
			public Graphics.Point[] ReadPoints()
			{
				Graphics.Point[] points = new Graphics.Point[this.reader.ReadInt32()];
				for ( int i = 0; i < points.Length; i++ )
				{
					float x = this.reader.ReadSingle();
					points[i] = new Graphics.Point( x, this.reader.ReadSingle() );
				}
				return points;
			}

			/// <summary>A colour: red, green and blue bytes.</summary>
			public Graphics.Color ReadColor()
			{
				byte r = this.reader.ReadByte(), g = this.reader.ReadByte();
				return new Graphics.Color( r, g, this.reader.ReadByte() );
			}
		}
	}
}
