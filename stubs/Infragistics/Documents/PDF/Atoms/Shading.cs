// Stand-in for the missing rest of the control library: a gradient shading of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>Base of the gradient shadings.</summary>
	internal abstract class Shading
	{
		/// <summary>The shading dictionary.</summary>
		public abstract string ToPdf();

		/// <summary>The two-color interpolation function of the blend.</summary>
		protected static string Function( Infragistics.Documents.Graphics.Blend blend )
		{
			return "<< /FunctionType 2 /Domain [0 1] /C0 [" + Rgb( blend.Start ) + "] /C1 [" + Rgb( blend.End ) + "] /N 1 >>";
		}

		private static string Rgb( Infragistics.Documents.Graphics.Color c )
		{
			return Writer.Num( c.R / 255f ) + " " + Writer.Num( c.G / 255f ) + " " + Writer.Num( c.B / 255f );
		}
	}
}
