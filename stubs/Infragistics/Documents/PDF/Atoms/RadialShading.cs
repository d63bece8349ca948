// Stand-in for the missing rest of the control library: a radial gradient shading of a PDF file.
namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>A shading from a focus point out to a circle.</summary>
	internal class RadialShading : Shading
	{
		private Infragistics.Documents.Graphics.Point center;
		private float radius;
		private Infragistics.Documents.Graphics.Point focus;
		private Infragistics.Documents.Graphics.Blend blend;

		/// <summary>Creates the shading.</summary>
		public RadialShading( Infragistics.Documents.Graphics.Point center, float radius, Infragistics.Documents.Graphics.Point focus, Infragistics.Documents.Graphics.Blend blend )
		{
			this.center = center;
			this.radius = radius;
			this.focus = focus;
			this.blend = blend;
		}

		/// <summary>The shading dictionary.</summary>
		public override string ToPdf()
		{
			return "<< /ShadingType 3 /ColorSpace /DeviceRGB /Coords [" + Writer.Num( this.focus.X ) + " " + Writer.Num( this.focus.Y ) + " 0 "
				+ Writer.Num( this.center.X ) + " " + Writer.Num( this.center.Y ) + " " + Writer.Num( this.radius )
				+ "] /Function " + Function( this.blend ) + " /Extend [true true] >>";
		}
	}
}
