// Stand-in for the missing rest of the control library: the layout of the groups the explorer bar shows.
using System;
using System.Drawing;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// The groups the bar shows and where each one is, from the top of the group area: a header, then
	/// (when expanded) one row for each item, with the bar's group spacing between groups.
	/// </summary>
	internal class VisibleGroupsManager
	{
		private readonly UltraExplorerBar bar;

		internal VisibleGroupsManager(UltraExplorerBar bar) { this.bar = bar; }

		/// <summary>Set when the places of the groups must be worked out again (they are worked out on each read here).</summary>
		internal bool GroupPositionsDirty { get; set; }

		/// <summary>The groups shown, in order.</summary>
		internal GroupArrayList VisibleGroups
		{
			get
			{
				GroupArrayList list = new GroupArrayList();
				foreach (UltraExplorerBarGroup group in this.bar.Groups)
					if (group.Visible)
						list.Add(group);
				this.GroupPositionsDirty = false;
				return list;
			}
		}

		/// <summary>The place of a group in the group area, or an empty rectangle when it is not shown.</summary>
		internal Rectangle GetVirtualRect(UltraExplorerBarGroup group)
		{
			int width = Math.Max(0, this.bar.ClientSize.Width - this.bar.MarginsResolved.Left - this.bar.MarginsResolved.Right);
			int y = 0;
			foreach (UltraExplorerBarGroup g in this.VisibleGroups)
			{
				int height = g.HeaderHeight + (g.ExpandedResolved ? g.ItemAreaHeight : 0);
				if (g == group)
					return new Rectangle(0, y, width, height);
				y += height + this.bar.GroupSpacing;
			}
			return Rectangle.Empty;
		}

		/// <summary>The height of all groups shown.</summary>
		internal int ScrollHeight
		{
			get
			{
				int height = 0;
				foreach (UltraExplorerBarGroup g in this.VisibleGroups)
					height += g.HeaderHeight + (g.ExpandedResolved ? g.ItemAreaHeight : 0) + this.bar.GroupSpacing;
				return height;
			}
		}
	}
}
