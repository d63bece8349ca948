// Stand-in for the missing rest of the control library: a picture beside report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A picture beside the lines, which flow round it.</summary>
	internal class ImageFrame : Frame
	{
		/// <summary>Creates it.</summary>
		public ImageFrame( Hyperlink hyperlink, Infragistics.Documents.Graphics.Image value, Indents indents, FrameAlignment alignment )
			: base( null, hyperlink, alignment )
		{
			this.Value = value;
			this.Indents = indents;
		}

		/// <summary>The picture.</summary>
		public Infragistics.Documents.Graphics.Image Value { get; private set; }
		/// <summary>Space round it.</summary>
		public Indents Indents { get; private set; }
		/// <summary>Image.</summary>
		protected override FrameType FrameType { get { return FrameType.Image; } }
	}
}
