// Stand-in for the missing rest of the control library: kinds of document brushes.
namespace Infragistics.Documents.Graphics
{
	/// <summary>The kind of a brush.</summary>
	public enum BrushType
	{
		/// <summary>One color.</summary>
		SolidColor,
		/// <summary>Linear gradient.</summary>
		LinearGradientDirect,
		/// <summary>Radial gradient.</summary>
		RadialGradientDirect,
		/// <summary>Tiled image.</summary>
		TextureDirect,
		/// <summary>Hatch pattern.</summary>
		Hatch,
	}
}
