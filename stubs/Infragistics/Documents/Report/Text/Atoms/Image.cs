// Stand-in for the missing rest of the control library: a picture in report text.
namespace Infragistics.Documents.Report.Text.Atoms
{
	/// <summary>A picture in the text, with its size, indents and placing.</summary>
	internal class Image : Atom
	{
		/// <summary>Creates the piece.</summary>
		public Image( Infragistics.Documents.Graphics.Image value, Size size, Indents indents, ImageAlignment alignment, Hyperlink hyperlink )
			: base( null, hyperlink )
		{
			this.Value = value;
			this.Size = size;
			this.Indents = indents;
			this.Alignment = alignment;
		}

		/// <summary>The picture.</summary>
		public Infragistics.Documents.Graphics.Image Value { get; private set; }
		/// <summary>Its size in points.</summary>
		public Size Size { get; private set; }
		/// <summary>Space round it.</summary>
		public Indents Indents { get; private set; }
		/// <summary>Where it sits.</summary>
		public ImageAlignment Alignment { get; private set; }
		/// <summary>Image.</summary>
		public override AtomType Type { get { return AtomType.Image; } }
	}
}
