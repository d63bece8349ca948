// Stand-in for the missing rest of the control library: how the labels of a radial scale are turned.
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>how the labels of a radial scale are turned.</summary>
	public enum RadialLabelOrientation
	{
		/// <summary>Horizontal.</summary>
		Horizontal,
		/// <summary>Inside.</summary>
		Inside,
		/// <summary>Outside.</summary>
		Outside,
	}
}
