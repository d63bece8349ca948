// Stand-in for the missing rest of the control library: handles an event about one tool (ToolEventHandler).
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Handles an event about one tool.</summary>
	public delegate void ToolEventHandler(object sender, ToolEventArgs e);
}
