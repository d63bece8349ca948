// Stand-in for the missing rest of the control library: the kinds of frames beside report text.
namespace Infragistics.Documents.Report.Text.Blocks
{
	/// <summary>The kind of a frame.</summary>
	internal enum FrameType
	{
		/// <summary>A large first letter.</summary>
		Char,
		/// <summary>A picture.</summary>
		Image,
		/// <summary>A drop frame.</summary>
		Drop,
	}
}
