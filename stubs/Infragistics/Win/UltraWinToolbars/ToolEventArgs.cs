// Stand-in for the missing rest of the control library: the arguments of an event of the toolbars manager (ToolEventArgs).
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Arguments of an event about one tool.</summary>
	public class ToolEventArgs : EventArgs
	{
		private ToolBase tool;

		/// <summary>Creates the arguments for a tool.</summary>
		public ToolEventArgs(ToolBase tool) { this.tool = tool; }

		/// <summary>The tool the event is about.</summary>
		public ToolBase Tool { get { return this.tool; } }
	}
}
