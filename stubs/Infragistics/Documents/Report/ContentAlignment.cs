// Stand-in for the missing rest of the control library: the alignment of content in a report cell.
namespace Infragistics.Documents.Report
{
	/// <summary>Where a cell's content sits: horizontally and vertically.</summary>
	internal class ContentAlignment
	{
		/// <summary>Creates left, top alignment.</summary>
		public ContentAlignment()
		{
			this.Horizontal = Alignment.Left;
			this.Vertical = Alignment.Top;
		}

		/// <summary>Left, Center or Right.</summary>
		public Alignment Horizontal { get; set; }
		/// <summary>Top, Middle or Bottom.</summary>
		public Alignment Vertical { get; set; }
	}
}
