// Stand-in for the missing rest of the control library: handles an event about a toolbar (ToolbarEventHandler).
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>Handles an event about a toolbar.</summary>
	public delegate void ToolbarEventHandler(object sender, ToolbarEventArgs e);
}
