// Stand-in for the missing rest of the control library: the arguments of an event of the toolbars manager (ToolbarEventArgs).
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Arguments of an event about a toolbar.</summary>
	public class ToolbarEventArgs : EventArgs
	{
		/// <summary>Creates the arguments for a toolbar.</summary>
		public ToolbarEventArgs(UltraToolbar toolbar) { this.Toolbar = toolbar; }

		/// <summary>The toolbar.</summary>
		public UltraToolbar Toolbar { get; private set; }
	}
}
