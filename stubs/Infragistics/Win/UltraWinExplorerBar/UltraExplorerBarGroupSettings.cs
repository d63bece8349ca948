// Stand-in for the missing rest of the control library: the settings of explorer bar groups.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The settings of groups (of the bar or a group).</summary>
	public class UltraExplorerBarGroupSettings
	{
		/// <summary>Whether a checked item may be unchecked by a click.</summary>
		public DefaultableBoolean AllowItemUncheck { get; set; }
		/// <summary>Whether items may be dropped on the group.</summary>
		public DefaultableBoolean AllowItemDrop { get; set; }
		/// <summary>Whether group texts may be edited.</summary>
		public DefaultableBoolean AllowEdit { get; set; }
		/// <summary>Whether groups may be dragged.</summary>
		public DefaultableBoolean AllowDrag { get; set; }
		/// <summary>How items are sorted.</summary>
		public ItemSortType ItemSort { get; set; }
		/// <summary>How groups are drawn.</summary>
		public GroupStyle Style { get; set; }
		/// <summary>The height of the group's container, -1 for the default.</summary>
		public int ContainerHeight { get; set; } = -1;
		/// <summary>Whether the navigation pane options may hide the group.</summary>
		public DefaultableBoolean NavigationAllowHide { get; set; }
		/// <summary>Whether the group shows its header.</summary>
		public DefaultableBoolean HeaderVisible { get; set; }
		/// <summary>The space between the item area's border and its items.</summary>
		public Margins ItemAreaInnerMargins { get; } = new Margins();
	}
}
