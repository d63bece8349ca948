// Stand-in for the missing rest of the control library: the arguments of a cancelable event about a node.
namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Arguments of a cancelable event about one node.</summary>
	public class CancelableNodeEventArgs : NodeEventArgs
	{
		/// <summary>Creates the arguments for a node.</summary>
		public CancelableNodeEventArgs(UltraTreeNode node) : base(node) { }

		/// <summary>Set to true to stop the change.</summary>
		public bool Cancel { get; set; }
	}
}
