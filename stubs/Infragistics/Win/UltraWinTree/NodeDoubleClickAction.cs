// Stand-in for the missing rest of the control library: what double-clicking a node does.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>What double-clicking a node does.</summary>
	public enum NodeDoubleClickAction
	{
		/// <summary>Inherit the setting.</summary>
		Default,
		/// <summary>Nothing.</summary>
		None,
		/// <summary>Toggles the node's expansion.</summary>
		ToggleExpansion,
		/// <summary>Commits the node's value (used when the tree is a drop-down list).</summary>
		CommitValue,
	}
}
