// Stand-in for the missing rest of the control library: a picture in a line of report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A picture in a line, placed at its top, middle or bottom.</summary>
	internal class Image : Unit
	{
		/// <summary>Creates it.</summary>
		public Image( Hyperlink hyperlink, Infragistics.Documents.Graphics.Image value, Indents indents, ImageAlignment alignment )
			: base( null, hyperlink )
		{
			this.Value = value;
			this.Indents = indents;
			this.Alignment = alignment;
		}

		/// <summary>The picture.</summary>
		public Infragistics.Documents.Graphics.Image Value { get; private set; }
		/// <summary>Space round it.</summary>
		public Indents Indents { get; private set; }
		/// <summary>Where it sits in the line.</summary>
		public ImageAlignment Alignment { get; private set; }
		/// <summary>Image.</summary>
		public override UnitType Type { get { return UnitType.Image; } }
	}
}
