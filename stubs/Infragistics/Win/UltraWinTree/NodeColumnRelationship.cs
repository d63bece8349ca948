// Stand-in for the missing rest of the control library: whether a node's column set is asked for its data or for showing it.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Whether a node's column set is asked for the data it holds or for how it is shown.</summary>
	internal enum NodeColumnRelationship
	{
		/// <summary>The columns that hold the node's data.</summary>
		Data,
		/// <summary>The columns the node is shown with.</summary>
		Display
	}
}
