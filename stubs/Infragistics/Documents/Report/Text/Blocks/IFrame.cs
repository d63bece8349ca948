// Stand-in for the missing rest of the control library: a frame beside report text seen by its kind.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>A frame's own kind.</summary>
	internal interface IFrame
	{
		/// <summary>Letter or picture.</summary>
		FrameType Type { get; }
	}
}
