// Stand-in for the missing rest of the control library: the properties of the tree whose changes are announced (PropertyIds).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>The properties of the tree whose changes are announced.</summary>
	public enum PropertyIds
	{
		HideSelection, ImageList, LeftImagesSize, RightImagesSize, Indent, PathSeparator, Scrollable,
		ShowLines, ShowRootLines, ExpansionIndicatorColor, NodeConnectorColor, Nodes, Override, Text,
		Expanded, CheckedState, Enabled, Visible, Appearance, NodeLevelOverrides, ColumnSettings,
		Value, AllowCellEdit
	}
}
