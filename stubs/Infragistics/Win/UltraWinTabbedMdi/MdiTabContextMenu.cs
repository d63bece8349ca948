// Stand-in for the missing rest of the control library: which context menu a tab shows.
namespace Infragistics.Win.UltraWinTabbedMdi
{
	/// <summary>Which context menu a tab shows.</summary>
	public enum MdiTabContextMenu
	{
		/// <summary>The menu of a right click on a tab.</summary>
		Default,
		/// <summary>The menu shown after a tab was dragged with the right button.</summary>
		Reposition,
	}
}
