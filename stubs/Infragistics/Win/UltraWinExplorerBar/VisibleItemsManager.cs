// Stand-in for the missing rest of the control library: the rows of the items a group shows.
using System.Collections;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>The items a group shows, one a row, and the height of each row.</summary>
	internal class VisibleItemsManager
	{
		private readonly UltraExplorerBarGroup group;

		internal VisibleItemsManager(UltraExplorerBarGroup group) { this.group = group; }

		/// <summary>The items shown, in order.</summary>
		internal ItemArrayList VisibleItems
		{
			get
			{
				ItemArrayList list = new ItemArrayList();
				foreach (UltraExplorerBarItem item in this.group.Items)
					list.Add(item);
				return list;
			}
		}

		/// <summary>The height of each row.</summary>
		internal ArrayList RowHeights
		{
			get
			{
				ArrayList heights = new ArrayList();
				int height = this.group.ExplorerBar != null ? this.group.ExplorerBar.ItemHeight : 20;
				for (int i = 0; i < this.group.Items.Count; i++)
					heights.Add(height);
				return heights;
			}
		}
	}
}
