// Stand-in for the missing rest of the control library: the kinds of units a line of quick text holds.
namespace Infragistics.Documents.Report.QuickText
{
	/// <summary>The kinds of units in a line of quick text.</summary>
	internal enum UnitType
	{
		/// <summary>A word.</summary>
		Word,
		/// <summary>A blank between words.</summary>
		Space,
		/// <summary>A line end.</summary>
		EOL
	}
}
