// Stand-in for the missing rest of the control library: the sides frames stand on beside report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>The side a frame stands on.</summary>
	internal enum FrameAlignment
	{
		/// <summary>Left.</summary>
		Left,
		/// <summary>Right.</summary>
		Right,
	}
}
