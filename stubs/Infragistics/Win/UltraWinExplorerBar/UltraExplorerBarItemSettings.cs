// Stand-in for the missing rest of the control library: the settings of explorer bar items.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The settings of items (of the bar, a group or an item).</summary>
	public class UltraExplorerBarItemSettings
	{
		private ItemAppearances appearancesSmall;

		/// <summary>Whether item texts may be edited.</summary>
		public DefaultableBoolean AllowEdit { get; set; }
		/// <summary>Whether items can be clicked.</summary>
		public DefaultableBoolean Enabled { get; set; }
		/// <summary>How items may be dragged to move them.</summary>
		public ItemDragStyle AllowDragMove { get; set; }
		/// <summary>How items may be dragged to copy them.</summary>
		public ItemDragStyle AllowDragCopy { get; set; }
		/// <summary>The most lines an item's text wraps to.</summary>
		public int MaxLines { get; set; } = 1;
		/// <summary>How items are drawn.</summary>
		public ItemStyle Style { get; set; }
		/// <summary>The appearances with small images.</summary>
		public ItemAppearances AppearancesSmall { get { return this.appearancesSmall ?? (this.appearancesSmall = new ItemAppearances()); } }
		internal bool HasAppearancesSmall { get { return this.appearancesSmall != null; } }
	}
}
