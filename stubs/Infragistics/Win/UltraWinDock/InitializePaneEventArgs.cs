// Stand-in for the missing rest of the control library: the data of the event raised when a pane is set up.
using System;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The data of the event raised when a pane is set up.</summary>
	public class InitializePaneEventArgs : EventArgs
	{
		/// <summary>Creates the data.</summary>
		public InitializePaneEventArgs(DockablePaneBase pane, bool automaticallyGenerated)
		{
			this.Pane = pane;
			this.AutomaticallyGenerated = automaticallyGenerated;
		}

		/// <summary>The pane.</summary>
		public DockablePaneBase Pane { get; private set; }

		/// <summary>Whether the manager made the pane itself.</summary>
		public bool AutomaticallyGenerated { get; private set; }
	}
}
