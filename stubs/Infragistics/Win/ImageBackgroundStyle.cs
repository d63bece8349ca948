// Stand-in for the missing rest of the control library: how a background image is drawn.
namespace Infragistics.Win
{
	/// <summary>how a background image is drawn.</summary>
	public enum ImageBackgroundStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Centered.</summary>
		Centered,
		/// <summary>Stretched.</summary>
		Stretched,
		/// <summary>Tiled.</summary>
		Tiled,
	}
}
