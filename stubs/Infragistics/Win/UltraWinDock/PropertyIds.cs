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
		/// <summary>The default pane settings changed.</summary>
		DefaultPaneSettings,
		/// <summary>The default group settings changed.</summary>
		DefaultGroupSettings,
		/// <summary>The appearance of the unpinned tab areas changed.</summary>
		UnpinnedTabAreaAppearance,
		/// <summary>The appearance of the splitter bars changed.</summary>
		SplitterBarAppearance,
		/// <summary>The size of a pane changed.</summary>
		Size,
		/// <summary>Whether a pane shows its caption changed.</summary>
		ShowCaption,
		/// <summary>Whether a pane is pinned changed.</summary>
		Pinned,
		/// <summary>The settings of the pane navigator changed.</summary>
		NavigatorSettings,
		/// <summary>The dock areas changed.</summary>
		DockAreas,
		/// <summary>The control panes changed.</summary>
		ControlPanes,
		/// <summary>The appearances changed.</summary>
		Appearances,
	}
}
