// Stand-in for the missing rest of the control library: the arguments of the BeforeCellExitEditMode event.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Arguments of BeforeCellExitEditMode.</summary>
	public class BeforeCellExitEditModeEventArgs : CancelEventArgs
	{
		/// <summary>Creates the arguments for a node.</summary>
		public BeforeCellExitEditModeEventArgs(UltraTreeNode node, bool cancellingEditOperation)
		{
			this.Node = node;
			this.CancellingEditOperation = cancellingEditOperation;
		}

		/// <summary>The node edited.</summary>
		public UltraTreeNode Node { get; private set; }

		/// <summary>Whether the edit is being cancelled.</summary>
		public bool CancellingEditOperation { get; private set; }
	}
}
