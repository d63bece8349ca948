// Stand-in for the missing rest of the control library: how tabs are laid out in rows.
namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>How the tabs are laid out.</summary>
	public enum TabLayoutStyle
	{
		/// <summary>Default.</summary>
		Default,
		/// <summary>One row, tabs sized to their text.</summary>
		SingleRowAutoSize,
		/// <summary>One row, tabs of a fixed size.</summary>
		SingleRowFixed,
		/// <summary>One row, tabs sized to fit.</summary>
		SingleRowSizeToFit,
		/// <summary>Several rows, tabs sized to their text.</summary>
		MultiRowAutoSize,
		/// <summary>Several rows, tabs sized to fit.</summary>
		MultiRowSizeToFit,
	}
}
