// Stand-in for the missing rest of the control library: the actions the explorer bar can perform.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>the actions the explorer bar can perform.</summary>
	public enum UltraExplorerBarAction { Activate, MoveDown, MoveUp, SelectFirstItem, SelectLastItem, DeselectCurrentSelected, ExpandGroup, CollapseGroup, ToggleGroupExpansion }
}
