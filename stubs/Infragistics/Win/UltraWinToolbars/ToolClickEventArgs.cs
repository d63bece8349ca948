// Stand-in for the missing rest of the control library: the arguments of an event of the toolbars manager (ToolClickEventArgs).
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Arguments of the ToolClick event.</summary>
	public class ToolClickEventArgs : ToolEventArgs
	{
		private object listToolItem;

		/// <summary>Creates the arguments for a clicked tool.</summary>
		public ToolClickEventArgs(ToolBase tool, object listToolItem) : base(tool) { this.listToolItem = listToolItem; }

		/// <summary>The list item clicked, if the tool is a list tool.</summary>
		public object ListToolItem { get { return this.listToolItem; } }
	}
}
