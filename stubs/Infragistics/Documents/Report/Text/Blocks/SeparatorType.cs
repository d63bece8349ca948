// Stand-in for the missing rest of the control library: the kinds of separators of report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>The kind of a separator.</summary>
	internal enum SeparatorType
	{
		/// <summary>A blank.</summary>
		Space,
		/// <summary>A tab.</summary>
		Tab,
		/// <summary>A line end.</summary>
		EOL,
	}
}
