// Stand-in for the missing rest of the control library: the horizontal and vertical alignments of report content.
namespace Infragistics.Documents.Report
{
	/// <summary>Where content is placed in its space.</summary>
	public enum Alignment
	{
		/// <summary>Left.</summary>
		Left,
		/// <summary>Centered.</summary>
		Center,
		/// <summary>Right.</summary>
		Right,
		/// <summary>Spread over the width.</summary>
		Justify,
		/// <summary>Top.</summary>
		Top,
		/// <summary>Middle.</summary>
		Middle,
		/// <summary>Bottom.</summary>
		Bottom,
	}
}
