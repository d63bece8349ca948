// Stand-in for the missing rest of the control library: handles the ToolClick event (ToolClickEventHandler).
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Handles the ToolClick event.</summary>
	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
}
