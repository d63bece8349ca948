// Stand-in for the missing rest of the control library: a pattern of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>Base of the patterns that fill with gradients and tiles.</summary>
	internal abstract class Pattern : AtomBase
	{
		/// <summary>The pattern's transformation onto the page.</summary>
		public Infragistics.Documents.Graphics.Matrix Matrix { get; set; }

		/// <summary>"/Matrix [...]" or nothing.</summary>
		protected string MatrixEntry()
		{
			if ( this.Matrix == null )
				return string.Empty;
			float[] m = this.Matrix.Elements;
			return " /Matrix [" + Writer.Num( m[0] ) + " " + Writer.Num( m[1] ) + " " + Writer.Num( m[2] ) + " " + Writer.Num( m[3] ) + " " + Writer.Num( m[4] ) + " " + Writer.Num( m[5] ) + "]";
		}
	}
}
