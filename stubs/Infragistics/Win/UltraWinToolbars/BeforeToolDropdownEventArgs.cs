// Stand-in for the missing rest of the control library: the arguments of an event of the toolbars manager (BeforeToolDropdownEventArgs).
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Arguments of the BeforeToolDropdown event.</summary>
	public class BeforeToolDropdownEventArgs : ToolEventArgs
	{
		/// <summary>Creates the arguments for a tool about to drop down.</summary>
		public BeforeToolDropdownEventArgs(ToolBase tool) : base(tool) { }

		/// <summary>Creates the arguments for a tool about to drop down over a control.</summary>
		public BeforeToolDropdownEventArgs(ToolBase tool, System.Windows.Forms.Control sourceControl) : base(tool) { this.SourceControl = sourceControl; }

		/// <summary>The control the popup opens for (a context menu's control), or null.</summary>
		public System.Windows.Forms.Control SourceControl { get; private set; }

		/// <summary>Set to true to keep the tool closed.</summary>
		public bool Cancel { get; set; }
	}
}
