// Stand-in for the missing rest of the control library: the settings that apply to an explorer bar item.
namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The settings that apply to an item: its own, else its group's item settings, else the bar's.</summary>
	internal class ItemSettingsResolved
	{
		private readonly UltraExplorerBarItem item;

		internal ItemSettingsResolved(UltraExplorerBarItem item) { this.item = item; }

		/// <summary>How the item is drawn.</summary>
		internal ItemStyle Style
		{
			get
			{
				ItemStyle style = this.item.Settings.Style;
				if (style == ItemStyle.Default && this.item.Group != null)
					style = this.item.Group.ItemSettings.Style;
				if (style == ItemStyle.Default && this.item.ExplorerBar != null)
					style = this.item.ExplorerBar.ItemSettings.Style;
				return style;
			}
		}

		/// <summary>Whether the item can be clicked.</summary>
		internal bool Enabled { get { return this.item.EnabledResolved; } }
	}
}
