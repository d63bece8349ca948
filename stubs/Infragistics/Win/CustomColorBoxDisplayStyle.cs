// Stand-in for the missing rest of the control library: how a custom color box shows its colors.
namespace Infragistics.Win
{
	/// <summary>How a custom color box shows its colors.</summary>
	public enum CustomColorBoxDisplayStyle
	{
		/// <summary>A palette of swatches.</summary>
		VisualStudio,
		/// <summary>Swatches with the hex value of the selected color.</summary>
		HexValue,
	}
}
