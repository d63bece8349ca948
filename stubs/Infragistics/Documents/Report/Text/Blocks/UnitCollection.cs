// Stand-in for the missing rest of the control library: the laid-out pieces of report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>Laid-out pieces in order.</summary>
	internal class UnitCollection : System.Collections.Generic.List<Unit>
	{
	}
}
