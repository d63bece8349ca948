// Stand-in for the missing rest of the control library: where a node goes relative to another (NodePosition).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Where a node goes relative to another.</summary>
	public enum NodePosition { First, Last, Next, Previous }
}
