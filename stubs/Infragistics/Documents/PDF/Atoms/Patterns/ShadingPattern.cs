// Stand-in for the missing rest of the control library: a gradient pattern of a PDF file.
namespace Infragistics.Documents.PDF.Atoms.Patterns
{
	/// <summary>A pattern that fills with a shading.</summary>
	internal class ShadingPattern : Pattern
	{
		private int index;
		private Shading shading;

		/// <summary>Creates the pattern.</summary>
		public ShadingPattern( int index, Shading shading )
		{
			this.index = index;
			this.shading = shading;
		}

		/// <summary>Writes the pattern dictionary.</summary>
		protected override void WriteBody( Writer writer )
		{
			writer.Write( "<< /Type /Pattern /PatternType 2 /Shading " + this.shading.ToPdf() + this.MatrixEntry() + " >>" );
		}
	}
}
