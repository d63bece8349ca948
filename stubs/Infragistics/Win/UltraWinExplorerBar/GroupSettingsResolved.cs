// Stand-in for the missing rest of the control library: the settings that apply to an explorer bar group.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The settings that apply to a group: its own, else the bar's group settings.</summary>
	internal class GroupSettingsResolved
	{
		private readonly UltraExplorerBarGroup group;

		internal GroupSettingsResolved(UltraExplorerBarGroup group) { this.group = group; }

		private UltraExplorerBarGroupSettings BarSettings { get { return this.group.ExplorerBar == null ? null : this.group.ExplorerBar.GroupSettings; } }

		/// <summary>How the group shows its items.</summary>
		internal GroupStyle Style
		{
			get
			{
				GroupStyle style = this.group.Settings.Style;
				if (style == GroupStyle.Default && this.BarSettings != null)
					style = this.BarSettings.Style;
				return style;
			}
		}

		/// <summary>Whether the navigation pane options may hide the group.</summary>
		internal bool NavigationAllowHide { get { return this.group.Settings.NavigationAllowHide != DefaultableBoolean.False; } }

		/// <summary>Whether the group shows its header.</summary>
		internal bool HeaderVisible { get { return this.group.Settings.HeaderVisible != DefaultableBoolean.False; } }

		/// <summary>The space between the item area's border and its items.</summary>
		internal Margins ItemAreaInnerMargins { get { return this.group.Settings.ItemAreaInnerMargins; } }
	}
}
