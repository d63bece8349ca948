// Stand-in for the missing rest of the control library: l of report text.aid-out lines in order
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>Laid-out lines in order.</summary>
	internal class LineCollection : System.Collections.Generic.List<Line>
	{
	}
}
