// Stand-in for the missing rest of the control library: the heading levels of report text.
namespace Infragistics.Documents.Report.Text
{
	/// <summary>The heading level of a text.</summary>
	public enum TextHeading
	{
		/// <summary>Not a heading.</summary>
		Normal,
		/// <summary>Level 1.</summary>
		H1,
		/// <summary>Level 2.</summary>
		H2,
		/// <summary>Level 3.</summary>
		H3,
		/// <summary>Level 4.</summary>
		H4,
		/// <summary>Level 5.</summary>
		H5,
		/// <summary>Level 6.</summary>
		H6,
	}
}
