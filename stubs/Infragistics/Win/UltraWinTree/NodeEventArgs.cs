// Stand-in for the missing rest of the control library: the arguments of an event about a node.
using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Arguments of an event about one node.</summary>
	public class NodeEventArgs : EventArgs
	{
		/// <summary>Creates the arguments for a node.</summary>
		public NodeEventArgs(UltraTreeNode node) { this.TreeNode = node; }

		/// <summary>The node the event is about.</summary>
		public UltraTreeNode TreeNode { get; private set; }
	}
}
