// Stand-in for the missing rest of the control library: segment styles of a digital gauge.
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>segment styles of a digital gauge.</summary>
	public enum SegmentMode
	{
		/// <summary>SevenSegment.</summary>
		SevenSegment,
		/// <summary>SevenSegmentBold.</summary>
		SevenSegmentBold,
		/// <summary>FourteenSegment.</summary>
		FourteenSegment,
		/// <summary>SixteenSegment.</summary>
		SixteenSegment,
	}
}
