// Stand-in for the missing rest of the control library: the directions content is laid out in.
namespace Infragistics.Documents.Report
{
	/// <summary>The direction content follows.</summary>
	internal enum Layout
	{
		/// <summary>Side by side.</summary>
		Horizontal,
		/// <summary>Top to bottom.</summary>
		Vertical,
	}
}
