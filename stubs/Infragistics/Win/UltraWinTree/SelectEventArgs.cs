// Stand-in for the missing rest of the control library: the arguments of the AfterSelect event.
using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Arguments of AfterSelect: the nodes now selected.</summary>
	public class SelectEventArgs : EventArgs
	{
		/// <summary>Creates the arguments for the new selection.</summary>
		public SelectEventArgs(SelectedNodesCollection newSelections) { this.NewSelections = newSelections; }

		/// <summary>The nodes selected.</summary>
		public SelectedNodesCollection NewSelections { get; private set; }
	}
}
