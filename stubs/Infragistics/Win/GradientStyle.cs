// Stand-in for the missing rest of the control library: gradient styles.
namespace Infragistics.Win
{
	/// <summary>gradient styles.</summary>
	public enum GradientStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Vertical.</summary>
		Vertical,
		/// <summary>Horizontal.</summary>
		Horizontal,
		/// <summary>BackwardDiagonal.</summary>
		BackwardDiagonal,
		/// <summary>ForwardDiagonal.</summary>
		ForwardDiagonal,
		/// <summary>Circular.</summary>
		Circular,
		/// <summary>Elliptical.</summary>
		Elliptical,
		/// <summary>Rectangular.</summary>
		Rectangular,
		/// <summary>GlassBottom37.</summary>
		GlassBottom37,
		/// <summary>GlassLeft37.</summary>
		GlassLeft37,
		/// <summary>GlassRight37.</summary>
		GlassRight37,
		/// <summary>GlassTop37.</summary>
		GlassTop37,
		/// <summary>GlassTopLeftBottomLeft.</summary>
		GlassTopLeftBottomLeft,
		/// <summary>HorizontalBump.</summary>
		HorizontalBump,
		/// <summary>VerticalBump.</summary>
		VerticalBump,
	}
}
