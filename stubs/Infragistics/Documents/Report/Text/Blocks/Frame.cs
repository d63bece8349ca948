// Stand-in for the missing rest of the control library: a frame beside report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A letter or picture beside the lines, on one side, from Y down.</summary>
	internal abstract class Frame : Unit, IFrame
	{
		/// <summary>Creates it.</summary>
		protected Frame( Style style, Hyperlink hyperlink, FrameAlignment alignment )
			: base( style, hyperlink )
		{
			this.Alignment = alignment;
		}

		/// <summary>The side.</summary>
		public FrameAlignment Alignment { get; private set; }
		/// <summary>Top, from the top of the text's body.</summary>
		public float Y { get; set; }
		/// <summary>Frame.</summary>
		public override UnitType Type { get { return UnitType.Frame; } }

		/// <summary>The frame's own kind.</summary>
		protected abstract FrameType FrameType { get; }

		FrameType IFrame.Type { get { return this.FrameType; } }
	}
}
