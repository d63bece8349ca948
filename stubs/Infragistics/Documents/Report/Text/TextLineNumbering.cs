// Stand-in for the missing rest of the control library: the line numbers of report text.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>Line numbers drawn beside a text's lines.</summary>
	public class TextLineNumbering
	{
		/// <summary>Creates numbering from 1.</summary>
		public TextLineNumbering( Style style )
		{
			this.Style = style;
			this.First = 1;
			this.OffsetX = -20f;
		}

		/// <summary>The numbers' style.</summary>
		public Style Style { get; set; }
		/// <summary>The first number.</summary>
		public int First { get; set; }
		/// <summary>Horizontal offset from the text.</summary>
		public float OffsetX { get; set; }
		/// <summary>Vertical offset from the line.</summary>
		public float OffsetY { get; set; }
	}
}
