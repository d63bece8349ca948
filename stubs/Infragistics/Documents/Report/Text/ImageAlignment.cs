// Stand-in for the missing rest of the control library: the placings of a picture in report text.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>Where a picture sits: in the line (top, middle, bottom) or beside the text (left, right).</summary>
	public enum ImageAlignment
	{
		/// <summary>Top of the line.</summary>
		Top,
		/// <summary>Middle of the line.</summary>
		Middle,
		/// <summary>On the base line.</summary>
		Bottom,
		/// <summary>At the left, text flowing round it.</summary>
		Left,
		/// <summary>At the right, text flowing round it.</summary>
		Right,
	}
}
