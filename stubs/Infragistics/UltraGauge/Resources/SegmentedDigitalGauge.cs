// Stand-in for the missing rest of the control library: a digital gauge drawn in segments.
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A digital gauge drawn in segments.</summary>
	public class SegmentedDigitalGauge : DigitalGauge
	{
		/// <summary>The segment style.</summary>
		public SegmentMode Mode { get; set; }

		/// <summary>The space between digits.</summary>
		public double DigitSpacing { get; set; }
	}
}
