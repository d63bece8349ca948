// Stand-in for the missing rest of the control library: the explorer bar control (its groups and items, drawing, clicks and actions).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// The explorer bar: groups with a header and a list of items. A click on a header expands or
	/// collapses the group; a click on an item makes it the active item (raising ActiveItemChanged)
	/// and flips its check state when items are state buttons.
	/// </summary>
	public partial class UltraExplorerBar : UltraControlBase, ISupportInitialize
	{
		private UltraExplorerBarGroupsCollection groups;
		private UltraExplorerBarItemSettings itemSettings;
		private UltraExplorerBarGroupSettings groupSettings;
		private Margins margins;
		private UltraExplorerBarItem activeItem;
		private UltraExplorerBarUIElement mainElement;

		/// <summary>Creates an empty explorer bar.</summary>
		public UltraExplorerBar()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			this.BackColor = SystemColors.Window;
		}

		/// <summary>The main element of the bar.</summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get { return this.mainElement ?? (this.mainElement = new UltraExplorerBarUIElement(this)); }
		}

		/// <summary>Raised when another item becomes the active item.</summary>
		public event ActiveItemChangedEventHandler ActiveItemChanged;

		/// <summary>The groups.</summary>
		public UltraExplorerBarGroupsCollection Groups { get { return this.groups ?? (this.groups = new UltraExplorerBarGroupsCollection(this)); } }

		/// <summary>The settings of all items.</summary>
		public UltraExplorerBarItemSettings ItemSettings { get { return this.itemSettings ?? (this.itemSettings = new UltraExplorerBarItemSettings()); } }

		/// <summary>The appearance of the bar's background.</summary>
		public AppearanceBase Appearance { get; set; }

		/// <summary>The settings of all groups.</summary>
		public UltraExplorerBarGroupSettings GroupSettings { get { return this.groupSettings ?? (this.groupSettings = new UltraExplorerBarGroupSettings()); } }

		/// <summary>The margins around the groups.</summary>
		public Margins Margins { get { return this.margins ?? (this.margins = new Margins()); } }

		/// <summary>The view style.</summary>
		public UltraExplorerBarViewStyle ViewStyle { get; set; }

		/// <summary>The style.</summary>
		public UltraExplorerBarStyle Style { get; set; }

		/// <summary>Whether system themes are used.</summary>
		public DefaultableBoolean UseOsThemes { get; set; }

		/// <summary>Whether the default context menu shows.</summary>
		public bool ShowDefaultContextMenu { get; set; } = true;

		/// <summary>The space between groups.</summary>
		public int GroupSpacing { get; set; }

		/// <summary>The space between item columns.</summary>
		public int ColumnSpacing { get; set; }

		/// <summary>The border of the control.</summary>
		public UIElementBorderStyle BorderStyle { get; set; }

		/// <summary>The active item; a change raises ActiveItemChanged.</summary>
		public UltraExplorerBarItem ActiveItem
		{
			get { return this.activeItem; }
			set
			{
				if (this.activeItem == value)
					return;
				this.activeItem = value;
				this.Invalidate();
				if (value != null && this.ActiveItemChanged != null)
					this.ActiveItemChanged(this, new ItemEventArgs(value));
			}
		}

		/// <summary>Carries out an action on the active item; false when it could not be done.</summary>
		public virtual bool PerformAction(UltraExplorerBarAction actionCode)
		{
			List<UltraExplorerBarItem> items = this.ShownItems();
			int index = this.activeItem == null ? -1 : items.IndexOf(this.activeItem);
			switch (actionCode)
			{
				case UltraExplorerBarAction.MoveDown:
					if (index + 1 >= items.Count)
						return false;
					this.ActiveItem = items[index + 1];
					return true;
				case UltraExplorerBarAction.MoveUp:
					if (index <= 0)
						return false;
					this.ActiveItem = items[index - 1];
					return true;
				case UltraExplorerBarAction.SelectFirstItem:
					if (items.Count == 0)
						return false;
					this.ActiveItem = items[0];
					return true;
				case UltraExplorerBarAction.SelectLastItem:
					if (items.Count == 0)
						return false;
					this.ActiveItem = items[items.Count - 1];
					return true;
				case UltraExplorerBarAction.DeselectCurrentSelected:
					if (this.activeItem == null)
						return false;
					this.ActiveItem = null;
					return true;
				case UltraExplorerBarAction.Activate:
					if (this.activeItem == null)
						return false;
					this.ClickItem(this.activeItem);
					return true;
				case UltraExplorerBarAction.ExpandGroup:
				case UltraExplorerBarAction.CollapseGroup:
				case UltraExplorerBarAction.ToggleGroupExpansion:
					if (this.activeItem == null || this.activeItem.Group == null)
						return false;
					UltraExplorerBarGroup group = this.activeItem.Group;
					group.Expanded = actionCode == UltraExplorerBarAction.ExpandGroup || (actionCode == UltraExplorerBarAction.ToggleGroupExpansion && !group.Expanded);
					return true;
			}
			return false;
		}

		private List<UltraExplorerBarItem> ShownItems()
		{
			List<UltraExplorerBarItem> list = new List<UltraExplorerBarItem>();
			foreach (UltraExplorerBarGroup group in this.Groups)
				if (group.Visible && group.Expanded)
					foreach (UltraExplorerBarItem item in group.Items)
						if (item.EnabledResolved)
							list.Add(item);
			return list;
		}

		private bool IsStateButtonStyle(UltraExplorerBarItem item)
		{
			ItemStyle style = item.Settings.Style != ItemStyle.Default ? item.Settings.Style
				: item.Group != null && item.Group.ItemSettings.Style != ItemStyle.Default ? item.Group.ItemSettings.Style
				: this.ItemSettings.Style;
			return style == ItemStyle.StateButton || style == ItemStyle.CheckBox;
		}

		/// <summary>Activates an item as a click does (a state button item also flips its check).</summary>
		internal void ClickItem(UltraExplorerBarItem item)
		{
			if (!item.EnabledResolved)
				return;
			if (this.IsStateButtonStyle(item))
			{
				if (!item.Checked)
					item.Checked = true;
				else if (this.GroupSettings.AllowItemUncheck != DefaultableBoolean.False)
					item.Checked = false;
			}
			this.ActiveItem = item;
		}

		#region Layout and drawing

		private int HeaderHeight { get { return this.Font.Height + 8; } }

		private int ItemHeight { get { return this.Font.Height + 6; } }

		private IEnumerable<KeyValuePair<Rectangle, object>> Layout()
		{
			int y = this.Margins.Top;
			int left = this.Margins.Left;
			int width = Math.Max(0, this.ClientSize.Width - this.Margins.Left - this.Margins.Right);
			foreach (UltraExplorerBarGroup group in this.Groups)
			{
				if (!group.Visible)
					continue;
				yield return new KeyValuePair<Rectangle, object>(new Rectangle(left, y, width, this.HeaderHeight), group);
				y += this.HeaderHeight;
				if (group.Expanded)
				{
					foreach (UltraExplorerBarItem item in group.Items)
					{
						yield return new KeyValuePair<Rectangle, object>(new Rectangle(left, y, width, this.ItemHeight), item);
						y += this.ItemHeight;
					}
				}
				y += this.GroupSpacing;
			}
		}

		/// <summary>The item at a point, or null.</summary>
		internal object HitTest(Point point)
		{
			foreach (KeyValuePair<Rectangle, object> entry in this.Layout())
				if (entry.Key.Contains(point))
					return entry.Value;
			return null;
		}

		/// <summary>Draws the group headers and items.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			foreach (KeyValuePair<Rectangle, object> entry in this.Layout())
			{
				Rectangle r = entry.Key;
				UltraExplorerBarGroup group = entry.Value as UltraExplorerBarGroup;
				if (group != null)
				{
					g.FillRectangle(SystemBrushes.Control, r);
					g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
					string sign = group.Expanded ? "\u25BE " : "\u25B8 ";
					using (Font bold = new Font(this.Font, FontStyle.Bold))
						TextRenderer.DrawText(g, sign + group.Text, bold, new Rectangle(r.X + 4, r.Y, r.Width - 8, r.Height),
							group.EnabledResolved ? SystemColors.ControlText : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
					continue;
				}
				UltraExplorerBarItem item = (UltraExplorerBarItem)entry.Value;
				Color fore = item.EnabledResolved ? this.ForeColor : SystemColors.GrayText;
				if (item == this.activeItem || item.Checked)
				{
					g.FillRectangle(item == this.activeItem ? SystemBrushes.Highlight : SystemBrushes.ControlLight, r);
					if (item == this.activeItem)
						fore = SystemColors.HighlightText;
				}
				int x = r.X + 8;
				Image image = null;
				if (item.Settings.HasAppearancesSmall)
					image = item.Settings.AppearancesSmall.Appearance.Image as Image;
				if (image != null)
				{
					int size = r.Height - 4;
					g.DrawImage(image, new Rectangle(x, r.Y + 2, size, size));
					x += size + 4;
				}
				TextRenderer.DrawText(g, item.Text, this.Font, new Rectangle(x, r.Y, r.Right - x, r.Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
			}
			if (this.BorderStyle != UIElementBorderStyle.None)
				ControlPaint.DrawBorder(g, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		/// <summary>Expands groups and activates items with the mouse.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.Focus();
			object hit = this.HitTest(e.Location);
			UltraExplorerBarGroup group = hit as UltraExplorerBarGroup;
			if (group != null)
			{
				if (group.EnabledResolved)
					group.Expanded = !group.Expanded;
				return;
			}
			UltraExplorerBarItem item = hit as UltraExplorerBarItem;
			if (item != null && e.Button == MouseButtons.Left)
				this.ClickItem(item);
		}

		/// <summary>Moves the active item with the arrow keys.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Down)
				e.Handled = this.PerformAction(UltraExplorerBarAction.MoveDown);
			else if (e.KeyCode == Keys.Up)
				e.Handled = this.PerformAction(UltraExplorerBarAction.MoveUp);
			else if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
				e.Handled = this.PerformAction(UltraExplorerBarAction.Activate);
		}

		/// <summary>Keeps the arrow keys for the bar.</summary>
		protected override bool IsInputKey(Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			return key == Keys.Up || key == Keys.Down || base.IsInputKey(keyData);
		}

		#endregion

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { this.Invalidate(); }
	}
}
