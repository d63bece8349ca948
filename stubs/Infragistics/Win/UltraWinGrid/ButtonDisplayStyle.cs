// Stand-in for the missing rest of the control library: grid enumeration ButtonDisplayStyle (when a cell shows its button).
namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>when a cell shows its button</summary>
	public enum ButtonDisplayStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>Always.</summary>
		Always,
		/// <summary>OnMouseEnter.</summary>
		OnMouseEnter,
		/// <summary>OnCellActivate.</summary>
		OnCellActivate,
		/// <summary>OnRowActivate.</summary>
		OnRowActivate,
		/// <summary>Never.</summary>
		Never,
	}
}
