// Stand-in for the missing rest of the control library: how a popup tool shows its drop-down arrow.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>How a popup tool shows its drop-down arrow.</summary>
	public enum DropDownArrowStyle
	{
		/// <summary>As the tool's kind decides.</summary>
		Default,
		/// <summary>No arrow.</summary>
		None,
		/// <summary>An arrow inside the button.</summary>
		Standard,
		/// <summary>An arrow in a part of its own.</summary>
		Segmented,
		/// <summary>An arrow in a part of its own, the main part acting as a state button.</summary>
		SegmentedStateButton,
	}
}
