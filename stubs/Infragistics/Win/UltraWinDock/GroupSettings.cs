// Stand-in for the missing rest of the control library: the settings every group pane starts from.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The settings every group pane starts from.</summary>
	public class GroupSettings : SubObjectBase
	{
		/// <summary>Creates the settings.</summary>
		public GroupSettings() { }
	}
}
