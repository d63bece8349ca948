// Stand-in for the missing rest of the control library: hatch styles of a back color.
namespace Infragistics.Win
{
	/// <summary>hatch styles of a back color.</summary>
	public enum BackHatchStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>None.</summary>
		None,
		/// <summary>Horizontal.</summary>
		Horizontal,
		/// <summary>Vertical.</summary>
		Vertical,
		/// <summary>Cross.</summary>
		Cross,
		/// <summary>DiagonalCross.</summary>
		DiagonalCross,
		/// <summary>ForwardDiagonal.</summary>
		ForwardDiagonal,
		/// <summary>BackwardDiagonal.</summary>
		BackwardDiagonal,
	}
}
