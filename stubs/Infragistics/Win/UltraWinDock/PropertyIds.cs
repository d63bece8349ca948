// Stand-in for the missing rest of the control library: the ids of the dock manager's property changes.
using System;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>Ids sent with the property change notices of the dock manager and its panes.</summary>
	public enum PropertyIds
	{
		/// <summary>A control pane was added.</summary>
		ControlPaneAdded,
		/// <summary>The control panes were cleared.</summary>
		ControlPaneClear,
		/// <summary>A control pane was inserted.</summary>
		ControlPaneInsert,
		/// <summary>A control pane was removed.</summary>
		ControlPaneRemoved,
		/// <summary>A property of a control pane changed.</summary>
		DockableControlPane,
	}
}
