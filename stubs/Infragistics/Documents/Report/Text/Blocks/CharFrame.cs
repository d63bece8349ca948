// Stand-in for the missing rest of the control library: a large first letter beside report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A large first letter at the left of the first lines.</summary>
	internal class CharFrame : Frame
	{
		/// <summary>Creates it.</summary>
		public CharFrame( Style style, Hyperlink hyperlink, char value, Indents indents )
			: base( style, hyperlink, FrameAlignment.Left )
		{
			this.Value = value;
			this.Indents = indents;
		}

		/// <summary>The letter.</summary>
		public char Value { get; private set; }
		/// <summary>Space round it.</summary>
		public Indents Indents { get; private set; }
		/// <summary>Char.</summary>
		protected override FrameType FrameType { get { return FrameType.Char; } }
	}
}
