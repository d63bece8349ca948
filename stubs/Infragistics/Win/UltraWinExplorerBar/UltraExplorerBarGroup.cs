// Stand-in for the missing rest of the control library: a group of an explorer bar.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>A group of items with a header; a collapsed group hides its items.</summary>
	public class UltraExplorerBarGroup : KeyedSubObjectBase
	{
		private string text = string.Empty;
		private bool expanded = true;
		private bool enabled = true;
		private bool visible = true;
		private UltraExplorerBarItemsCollection items;
		private UltraExplorerBarGroupSettings settings;
		private UltraExplorerBarItemSettings itemSettings;
		internal UltraExplorerBar explorerBar;

		/// <summary>Creates a group.</summary>
		public UltraExplorerBarGroup() { }

		/// <summary>Creates a group with a key.</summary>
		public UltraExplorerBarGroup(string key) : base(key) { }

		/// <summary>The text of the group header.</summary>
		public string Text { get { return this.text; } set { this.text = value ?? string.Empty; this.Invalidate(); } }

		/// <summary>The items of the group.</summary>
		public UltraExplorerBarItemsCollection Items { get { return this.items ?? (this.items = new UltraExplorerBarItemsCollection(this)); } }

		/// <summary>The explorer bar of the group.</summary>
		public UltraExplorerBar ExplorerBar { get { return this.explorerBar; } }

		/// <summary>Whether the items are shown.</summary>
		public bool Expanded { get { return this.expanded; } set { this.expanded = value; this.Invalidate(); } }

		/// <summary>Whether the group can be clicked.</summary>
		public bool Enabled { get { return this.enabled; } set { this.enabled = value; this.Invalidate(); } }

		/// <summary>Whether the group is shown.</summary>
		public bool Visible { get { return this.visible; } set { this.visible = value; this.Invalidate(); } }

		/// <summary>Whether the group and its bar are enabled.</summary>
		public bool EnabledResolved { get { return this.enabled && (this.explorerBar == null || this.explorerBar.Enabled); } }

		/// <summary>The index of the group.</summary>
		public int Index { get { return this.explorerBar == null ? -1 : this.explorerBar.Groups.IndexOf(this); } }

		/// <summary>The settings of the group.</summary>
		public UltraExplorerBarGroupSettings Settings { get { return this.settings ?? (this.settings = new UltraExplorerBarGroupSettings()); } }

		/// <summary>The settings of the group's items.</summary>
		public UltraExplorerBarItemSettings ItemSettings { get { return this.itemSettings ?? (this.itemSettings = new UltraExplorerBarItemSettings()); } }

		/// <summary>The items' enabled setting of this group, if set.</summary>
		internal DefaultableBoolean ItemsEnabled { get { return this.itemSettings == null ? DefaultableBoolean.Default : this.itemSettings.Enabled; } }

		internal void OnItemsChanged() { this.Invalidate(); }

		/// <summary>Whether the user may change the group (expand or collapse it); always, here.</summary>
		internal bool CanBeModified { get { return true; } }

		private static System.Drawing.Image expandedIndicator, collapsedIndicator;

		/// <summary>The image of the group's expansion indicator: a chevron pointing up when the group is expanded, down when collapsed.</summary>
		internal System.Drawing.Image ExpansionIndicatorImage
		{
			get
			{
				if (this.expanded)
					return expandedIndicator ?? (expandedIndicator = CreateChevron(true));
				return collapsedIndicator ?? (collapsedIndicator = CreateChevron(false));
			}
		}

		private static System.Drawing.Image CreateChevron(bool up)
		{
			System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(16, 16);
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
			using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.SystemColors.ControlText, 2f))
			{
				for (int y = 4; y <= 8; y += 4)
				{
					if (up)
						g.DrawLines(pen, new[] { new System.Drawing.Point(4, y + 3), new System.Drawing.Point(8, y - 1), new System.Drawing.Point(12, y + 3) });
					else
						g.DrawLines(pen, new[] { new System.Drawing.Point(4, y - 1), new System.Drawing.Point(8, y + 3), new System.Drawing.Point(12, y - 1) });
				}
			}
			return bitmap;
		}

		private void Invalidate()
		{
			if (this.explorerBar != null)
				this.explorerBar.Invalidate();
		}

		/// <summary>The text of the group.</summary>
		public override string ToString() { return this.text; }
	}
}
