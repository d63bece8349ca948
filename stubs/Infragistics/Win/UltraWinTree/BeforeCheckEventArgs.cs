// Stand-in for the missing rest of the control library: the arguments of the BeforeCheck event.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Arguments of BeforeCheck: the node and the state it is about to take.</summary>
	public class BeforeCheckEventArgs : CancelableNodeEventArgs
	{
		/// <summary>Creates the arguments for a node and its new state.</summary>
		public BeforeCheckEventArgs(UltraTreeNode node, CheckState newValue) : base(node) { this.NewValue = newValue; }

		/// <summary>The state the node is about to take.</summary>
		public CheckState NewValue { get; private set; }
	}
}
