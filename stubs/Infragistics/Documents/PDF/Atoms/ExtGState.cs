// Stand-in for the missing rest of the control library: a transparency state of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>A graphics state giving stroke and fill opacity.</summary>
	internal class ExtGState : AtomBase
	{
		private int index;
		private float strokeOpacity;
		private float fillOpacity;

		/// <summary>Creates the state.</summary>
		public ExtGState( int index, float strokeOpacity, float fillOpacity )
		{
			this.index = index;
			this.strokeOpacity = strokeOpacity;
			this.fillOpacity = fillOpacity;
		}

		/// <summary>Writes the dictionary.</summary>
		protected override void WriteBody( Writer writer )
		{
			writer.Write( "<< /Type /ExtGState /CA " + Writer.Num( this.strokeOpacity ) + " /ca " + Writer.Num( this.fillOpacity ) + " >>" );
		}

		/// <summary>The key of a state by its two opacities.</summary>
		internal struct HashKey
		{
			private float stroke;
			private float fill;

			/// <summary>Creates the key.</summary>
			public HashKey( float stroke, float fill )
			{
				this.stroke = stroke;
				this.fill = fill;
			}
		}
	}
}
