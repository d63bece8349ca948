// Stand-in for the missing rest of the control library: what a click on a node's cell does.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>What a click on a node's cell does.</summary>
	public enum CellClickAction
	{
		/// <summary>The default (select the node only).</summary>
		Default,
		/// <summary>Selects the node and leaves the cell alone.</summary>
		SelectNodeOnly,
		/// <summary>Activates the cell.</summary>
		ActivateCell,
		/// <summary>Puts the cell into edit mode.</summary>
		EditCell,
		/// <summary>Puts the cell into edit mode and selects its text.</summary>
		EditCellSelectText
	}
}
