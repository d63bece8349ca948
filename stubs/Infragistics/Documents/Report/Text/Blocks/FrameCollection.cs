// Stand-in for the missing rest of the control library: f of report text.rames in order
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>Frames in order.</summary>
	internal class FrameCollection : System.Collections.Generic.List<Frame>
	{
	}
}
