// Stand-in for the missing rest of the control library: how colors render.
namespace Infragistics.Win
{
	/// <summary>how colors render.</summary>
	public enum ColorRenderMode
	{
		/// <summary>Normal.</summary>
		Normal,
		/// <summary>Color.</summary>
		Color,
		/// <summary>GrayScale.</summary>
		GrayScale,
		/// <summary>Grayscale.</summary>
		Grayscale,
		/// <summary>Monochrome.</summary>
		Monochrome,
	}
}
