// Stand-in for the missing rest of the control library: the arguments of an event about a pane.
using System;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>Arguments of an event about one pane.</summary>
	public class PaneEventArgs : EventArgs
	{
		/// <summary>Creates the arguments for a pane.</summary>
		public PaneEventArgs(DockablePaneBase pane) { this.Pane = pane; }

		/// <summary>The pane.</summary>
		public DockablePaneBase Pane { get; private set; }
	}
}
