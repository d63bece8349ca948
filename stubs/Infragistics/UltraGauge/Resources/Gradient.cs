// Stand-in for the missing rest of the control library: gradient directions of a gauge brush.
namespace Infragistics.UltraGauge.Resources
{
	/// <summary>gradient directions of a gauge brush.</summary>
	public enum Gradient
	{
		/// <summary>None.</summary>
		None,
		/// <summary>Horizontal.</summary>
		Horizontal,
		/// <summary>Vertical.</summary>
		Vertical,
		/// <summary>ForwardDiagonal.</summary>
		ForwardDiagonal,
		/// <summary>BackwardDiagonal.</summary>
		BackwardDiagonal,
	}
}
