// Stand-in for the missing rest of the control library: how the lines between nodes are drawn (NodeConnectorStyle).
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>How the lines between nodes are drawn.</summary>
	public enum NodeConnectorStyle { Default, None, Dotted, Solid, Dashed, Inset }
}
