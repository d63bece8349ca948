// Stand-in for the missing rest of the control library: the alignment of report text.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>How the lines of a text are aligned: horizontally (left, center, right, justify) and vertically.</summary>
	public class TextAlignment
	{
		/// <summary>Creates left, top alignment.</summary>
		public TextAlignment()
		{
			this.Horizontal = Alignment.Left;
			this.Vertical = Alignment.Top;
		}

		/// <summary>Left, Center, Right or Justify.</summary>
		public Alignment Horizontal { get; set; }
		/// <summary>Top, Middle or Bottom.</summary>
		public Alignment Vertical { get; set; }
	}
}
