// Stand-in for the missing rest of the control library: a linear gradient shading of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>A shading along a line (the rectangle's left to right edge).</summary>
	internal class AxialShading : Shading
	{
		private Infragistics.Documents.Graphics.Rectangle rectangle;
		private Infragistics.Documents.Graphics.Blend blend;

		/// <summary>Creates the shading.</summary>
		public AxialShading( Infragistics.Documents.Graphics.Rectangle rectangle, Infragistics.Documents.Graphics.Blend blend )
		{
			this.rectangle = rectangle;
			this.blend = blend;
		}

		/// <summary>The shading dictionary.</summary>
		public override string ToPdf()
		{
			return "<< /ShadingType 2 /ColorSpace /DeviceRGB /Coords [" + Writer.Num( this.rectangle.X ) + " " + Writer.Num( this.rectangle.Y ) + " "
				+ Writer.Num( this.rectangle.X + this.rectangle.Width ) + " " + Writer.Num( this.rectangle.Y + this.rectangle.Height )
				+ "] /Function " + Function( this.blend ) + " /Extend [true true] >>";
		}
	}
}
