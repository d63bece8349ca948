// Stand-in for the missing rest of the control library: the dock manager's helpers (the common ones handed on to Infragistics.Win.Utilities, and what a change means for the pane tabs).
using System;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The dock manager's helpers.</summary>
	internal static class Utilities
	{
		/// <summary>What must be done to the tab managers of the panes after a change.</summary>
		[Flags]
		internal enum TabManagerChangeType
		{
			/// <summary>Nothing.</summary>
			None = 0,
			/// <summary>The tab sizes are measured again.</summary>
			AllMetrics = 1,
			/// <summary>The tabs are drawn again.</summary>
			Invalidate = 2,
			/// <summary>The tab font changed.</summary>
			Font = 4,
		}

		/// <summary>The parent of a control.</summary>
		internal static Control GetParent(Control control) { return Infragistics.Win.Utilities.GetParent(control); }

		/// <summary>The form of a control.</summary>
		internal static Form FindForm(Control control) { return Infragistics.Win.Utilities.FindForm(control); }

		/// <summary>Makes a control the active one of a container (null: none).</summary>
		internal static void SetActiveControl(Control container, Control control) { Infragistics.Win.Utilities.SetActiveControl(container, control); }

		/// <summary>What a change of the default pane or group settings means for the tabs: an appearance only redraws them, anything else measures them again.</summary>
		internal static TabManagerChangeType GetTabChangeType(PropertyIds propId, PropChangeInfo propChangeInfo)
		{
			PropChangeInfo trigger = propChangeInfo != null ? propChangeInfo.FindTrigger(null) : null;
			if (trigger != null && trigger.Source is AppearanceBase)
				return TabManagerChangeType.Invalidate;
			return TabManagerChangeType.AllMetrics | TabManagerChangeType.Invalidate;
		}
	}
}
