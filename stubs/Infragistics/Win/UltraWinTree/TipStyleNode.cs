// Stand-in for the missing rest of the control library: when the tooltip of a node is shown (TipStyleNode).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>When the tooltip of a node is shown.</summary>
	public enum TipStyleNode { Default, Show, Hide }
}
