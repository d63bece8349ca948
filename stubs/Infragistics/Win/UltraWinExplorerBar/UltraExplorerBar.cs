// Stand-in for the missing rest of the control library: the explorer bar control (its groups and items, drawing, clicks and actions).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// The explorer bar: groups with a header and a list of items. A click on a header expands or
	/// collapses the group; a click on an item makes it the active item (raising ActiveItemChanged)
	/// and flips its check state when items are state buttons.
	/// </summary>
	public partial class UltraExplorerBar : UltraControlBase, ISupportInitialize, Infragistics.Shared.IUltraLicensedComponent, IImageListProvider, Infragistics.Shared.Serialization.ICodeDomSerializableEX, ISelectionManager, IItemContainer, System.Configuration.IPersistComponentSettings, IValidatorClient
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

		private UltraExplorerBarStyle style;

		/// <summary>The style.</summary>
		public UltraExplorerBarStyle Style { get { return this.style; } set { this.style = value; this.Invalidate(); } }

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

		/// <summary>Carries out an action on the active item as its key does; false when it could not be done.</summary>
		internal bool PerformKeyAction(UltraExplorerBarAction actionCode, bool shiftKeyDown, bool ctrlKeyDown)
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

		internal int HeaderHeight { get { return this.Font.Height + 8; } }

		internal int ItemHeight { get { return this.Font.Height + 6; } }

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
			this.hasPainted = true;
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
				e.Handled = this.PerformKeyAction(UltraExplorerBarAction.MoveDown, false, false);
			else if (e.KeyCode == Keys.Up)
				e.Handled = this.PerformKeyAction(UltraExplorerBarAction.MoveUp, false, false);
			else if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
				e.Handled = this.PerformKeyAction(UltraExplorerBarAction.Activate, false, false);
		}

		/// <summary>Keeps the arrow keys for the bar.</summary>
		protected override bool IsInputKey(Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			return key == Keys.Up || key == Keys.Down || base.IsInputKey(keyData);
		}

		#endregion

		#region The rest the control's own piece and its elements read

		/// <summary>Where the control of a hidden container group is parked.</summary>
		internal static readonly Point HiddenContainerControlLocation = new Point(-10000, -10000);

		/// <summary>The height of the band at the top and bottom of an item area that scrolls while dragging.</summary>
		internal const int DRAG_SCROLL_AREA_HEIGHT = 10;

		/// <summary>The kinds of animation of groups.</summary>
		internal enum AnimationTypes
		{
			/// <summary>No animation.</summary>
			None,
			/// <summary>A group of the explorer bar style collapsing.</summary>
			ExplorerBarCollapse,
			/// <summary>A group of the explorer bar style expanding.</summary>
			ExplorerBarExpand
		}

		private VisibleGroupsManager visibleGroupsManager;
		private UltraExplorerBarMetrics metrics;
		private ActiveControlInfo activeControlInfo;
		private ItemDragDropInfo itemDragDropInfo;
		private UltraExplorerBarApplicationSettings settings;
		private string settingsKey = string.Empty;
		private bool hasPainted;
		internal bool isInDragOperation;
		private int scrollPosition;

		/// <summary>The main element of the bar.</summary>
		internal UIElement UIElement { get { return this.ControlUIElement; } }

		/// <summary>Whether the bar is on a designer's surface.</summary>
		internal bool IsDesignMode { get { return this.DesignMode; } }

		/// <summary>The margins around the groups.</summary>
		internal Margins MarginsResolved { get { return this.Margins; } }

		/// <summary>The groups shown and their places.</summary>
		internal VisibleGroupsManager VisibleGroupsManager { get { return this.visibleGroupsManager ?? (this.visibleGroupsManager = new VisibleGroupsManager(this)); } }

		/// <summary>The groups shown, in order.</summary>
		internal GroupArrayList VisibleGroups { get { return this.VisibleGroupsManager.VisibleGroups; } }

		/// <summary>The shown groups that may be activated (the enabled ones).</summary>
		internal GroupArrayList ActivateableGroups
		{
			get
			{
				GroupArrayList list = new GroupArrayList();
				foreach (UltraExplorerBarGroup group in this.VisibleGroups)
					if (group.IsActivateable)
						list.Add(group);
				return list;
			}
		}

		/// <summary>The group whose header has the focus (none here: the focus is on items).</summary>
		internal UltraExplorerBarGroup ActiveGroup { get { return null; } }

		internal UltraExplorerBarGroup selectedGroup;

		/// <summary>The selected group: the one selected, else the group of the active item, else the first group shown.</summary>
		internal UltraExplorerBarGroup SelectedGroup
		{
			get
			{
				if (this.selectedGroup != null && this.selectedGroup.explorerBar == this && this.selectedGroup.Visible)
					return this.selectedGroup;
				if (this.activeItem != null && this.activeItem.Group != null && this.activeItem.Group.Visible)
					return this.activeItem.Group;
				GroupArrayList groups = this.VisibleGroups;
				return groups.Count > 0 ? groups[0] : null;
			}
		}

		/// <summary>The sizes of the bar's parts.</summary>
		internal UltraExplorerBarMetrics Metrics { get { return this.metrics ?? (this.metrics = new UltraExplorerBarMetrics(this)); } }

		/// <summary>The focused control inside the bar.</summary>
		internal ActiveControlInfo ActiveControlInfo { get { return this.activeControlInfo ?? (this.activeControlInfo = new ActiveControlInfo(this)); } }

		private GroupDragDropInfo groupDragDropInfo;

		/// <summary>Where a dragged group would be dropped.</summary>
		internal GroupDragDropInfo GroupDragDropInfo { get { return this.groupDragDropInfo ?? (this.groupDragDropInfo = new GroupDragDropInfo()); } }

		/// <summary>The space between groups.</summary>
		internal int GroupSpacingResolved { get { return this.GroupSpacing; } }

		/// <summary>Where a dragged item would be dropped.</summary>
		internal ItemDragDropInfo ItemDragDropInfo { get { return this.itemDragDropInfo ?? (this.itemDragDropInfo = new ItemDragDropInfo()); } }

		private UltraExplorerBarStyle StyleResolved { get { return this.style == UltraExplorerBarStyle.Default ? UltraExplorerBarStyle.ExplorerBar : this.style; } }

		/// <summary>Whether the explorer bar style is used (groups under one another that expand and collapse).</summary>
		internal bool IsExplorerBarStyle { get { return this.StyleResolved == UltraExplorerBarStyle.ExplorerBar; } }

		/// <summary>Whether the listbar style is used.</summary>
		internal bool IsListbarStyle { get { return this.StyleResolved == UltraExplorerBarStyle.Listbar; } }

		/// <summary>Whether the toolbox style is used.</summary>
		internal bool IsToolboxStyle { get { return this.StyleResolved == UltraExplorerBarStyle.Toolbox; } }

		/// <summary>Whether the navigation pane style is used.</summary>
		internal bool IsOutlookNavigationPaneStyle { get { return this.StyleResolved == UltraExplorerBarStyle.OutlookNavigationPane; } }

		/// <summary>Whether the Visual Studio 2005 toolbox style is used.</summary>
		internal bool IsVisualStudio2005ToolboxStyle { get { return this.StyleResolved == UltraExplorerBarStyle.VisualStudio2005Toolbox; } }

		/// <summary>Whether the groups scroll as one (the explorer bar styles).</summary>
		internal bool CurrentStyleSupportsScrollableGroups { get { return this.IsExplorerBarStyle || this.IsVisualStudio2005ToolboxStyle; } }

		/// <summary>Whether the groups expand and collapse (the explorer bar styles).</summary>
		internal bool CurrentStyleSupportsExpandableGroups { get { return this.CurrentStyleSupportsScrollableGroups; } }

		/// <summary>Whether the Office 2000 view style is used.</summary>
		internal bool IsViewStyleOffice2000 { get { return this.ViewStyle == UltraExplorerBarViewStyle.Office2000; } }

		/// <summary>Whether the Office 2003 view style is used.</summary>
		internal bool IsViewStyleOffice2003 { get { return this.ViewStyle == UltraExplorerBarViewStyle.Office2003; } }

		/// <summary>Whether the XP view style is used.</summary>
		internal bool IsViewStyleXP { get { return this.ViewStyle == UltraExplorerBarViewStyle.XP || this.ViewStyle == UltraExplorerBarViewStyle.XPExplorerBar; } }

		/// <summary>Whether the Visual Studio 2005 view style is used.</summary>
		internal bool IsViewStyleVisualStudio2005 { get { return this.ViewStyle == UltraExplorerBarViewStyle.VisualStudio2005; } }

		/// <summary>Whether the navigation pane is collapsed to a narrow strip (it never is here).</summary>
		internal bool IsNavigationPaneCollapsed { get { return false; } }

		/// <summary>Whether a group animation runs (groups expand and collapse at once here).</summary>
		internal bool IsAnimationActive { get { return false; } }

		/// <summary>Whether a group animation is about to start (never here).</summary>
		internal bool IsAnimationPending { get { return false; } }

		/// <summary>The animation running.</summary>
		internal AnimationTypes AnimationType { get { return AnimationTypes.None; } }

		/// <summary>The group being animated, or null.</summary>
		internal UltraExplorerBarGroup AnimationGroup { get { return null; } }

		/// <summary>Whether every container group's control must be redrawn.</summary>
		internal bool AllContainerControlsNeedRefresh { get; set; }

		/// <summary>How the bar scrolls to keep the focused control in view.</summary>
		internal AutoScrollStyle AutoScrollStyleResolved { get { return AutoScrollStyle.BringActiveControlIntoView; } }

		/// <summary>Whether the bar was drawn once.</summary>
		internal bool HasPainted { get { return this.hasPainted; } }

		/// <summary>How far the groups are scrolled up.</summary>
		internal int ScrollPosition
		{
			get { return this.scrollPosition; }
			set
			{
				int max = Math.Max(0, this.VisibleGroupsManager.ScrollHeight - this.ClientSize.Height);
				this.scrollPosition = Math.Max(0, Math.Min(max, value));
				this.Invalidate();
			}
		}

		/// <summary>Works out the scroll range again.</summary>
		internal void ResetScrollbarMetrics() { this.VisibleGroupsManager.GroupPositionsDirty = true; }

		/// <summary>Fills in the bar's background looks.</summary>
		internal void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.Appearance != null)
				this.Appearance.MergeData(ref appearance, ref requestedProps);
		}

		/// <summary>Raised before the navigation pane options dialog shows.</summary>
		public event EventHandler<CancelableNavigationOptionsDialogDisplayingEventArgs> NavigationPaneOptionsDialogDisplaying;

		/// <summary>Raises an event of the bar.</summary>
		internal void FireEvent(UltraExplorerBarEventIds id, EventArgs e)
		{
			switch (id)
			{
				case UltraExplorerBarEventIds.ActiveItemChanged:
					if (this.ActiveItemChanged != null) this.ActiveItemChanged(this, (ItemEventArgs)e);
					break;
				case UltraExplorerBarEventIds.NavigationOptionsDialogDisplaying:
					if (this.NavigationPaneOptionsDialogDisplaying != null) this.NavigationPaneOptionsDialogDisplaying(this, (CancelableNavigationOptionsDialogDisplayingEventArgs)e);
					break;
			}
		}

		/// <summary>Shows the context menu of the group area (the default one has no commands here).</summary>
		internal void ShowOtherContextMenu() { }

		/// <summary>Shows the context menu of a group's item area (the default one has no commands here).</summary>
		internal void ShowGroupItemAreaContextMenu(UltraExplorerBarGroup group) { }

		/// <summary>Reads the groups and items from a stream saved in binary or XML form.</summary>
		private void LoadHelper(System.IO.Stream stream, bool binary)
		{
			this.Groups.Clear();
			System.Xml.XmlDocument document = new System.Xml.XmlDocument();
			if (binary)
			{
				System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
				document.LoadXml(reader.ReadString());
			}
			else
				document.Load(stream);
			foreach (System.Xml.XmlElement groupNode in document.DocumentElement.SelectNodes("Group"))
			{
				UltraExplorerBarGroup group = this.Groups.Add(groupNode.GetAttribute("Key"), groupNode.GetAttribute("Text"));
				group.Expanded = groupNode.GetAttribute("Expanded") != "False";
				foreach (System.Xml.XmlElement itemNode in groupNode.SelectNodes("Item"))
					group.Items.Add(itemNode.GetAttribute("Key"), itemNode.GetAttribute("Text"));
			}
			this.Invalidate();
		}

		#endregion

		#region Interfaces

		private UltraLicense license;

		/// <summary>The licence of the control; none is held.</summary>
		UltraLicense Infragistics.Shared.IUltraLicensedComponent.License { get { return this.license; } }

		/// <summary>The image list of the items.</summary>
		public ImageList ImageListSmall { get; set; }

		ImageList IImageListProvider.ImageList { get { return this.ImageListSmall; } }

		void Infragistics.Shared.Serialization.ICodeDomSerializableEX.Reset() { this.Groups.Clear(); }

		bool Infragistics.Shared.Serialization.ICodeDomSerializable.ShouldSerialize() { return this.Groups.Count > 0; }

		bool IValidatorClient.IsValidatorSupported { get { return false; } }

		/// <summary>Whether the settings are saved.</summary>
		public bool SaveSettings { get; set; }

		/// <summary>The key the settings are saved under.</summary>
		public string SettingsKey { get { return this.settingsKey; } set { this.settingsKey = value ?? string.Empty; this.settings = null; } }

		/// <summary>Loads the saved settings (the bar keeps none beyond its groups).</summary>
		public void LoadComponentSettings() { }

		/// <summary>Puts the settings back.</summary>
		public void ResetComponentSettings() { }

		/// <summary>Saves the settings (the bar keeps none beyond its groups).</summary>
		public void SaveComponentSettings() { }

		Control ISelectionManager.GetControl() { return this; }

		bool ISelectionManager.ActivateItem(ISelectableItem item)
		{
			UltraExplorerBarItem barItem = item as UltraExplorerBarItem;
			if (barItem == null)
				return false;
			this.ActiveItem = barItem;
			return this.activeItem == barItem;
		}

		bool ISelectionManager.SelectItem(ISelectableItem item, bool clearExistingSelection) { return ((ISelectionManager)this).ActivateItem(item); }

		bool ISelectionManager.SelectRange(ISelectableItem item, bool clearExistingSelection) { return ((ISelectionManager)this).ActivateItem(item); }

		bool ISelectionManager.UnselectItem(ISelectableItem item, bool clearExistingSelection)
		{
			if (this.activeItem == null || this.activeItem != item)
				return false;
			this.ActiveItem = null;
			return true;
		}

		bool ISelectionManager.UnselectRange(ISelectableItem item, bool clearExistingSelection) { return ((ISelectionManager)this).UnselectItem(item, clearExistingSelection); }

		void ISelectionManager.SetInitialSelection(ISelectableItem item) { }

		void ISelectionManager.ClearInitialSelection() { }

		ISelectableItem ISelectionManager.GetPivotItem(ISelectableItem item) { return this.activeItem as ISelectableItem; }

		void ISelectionManager.SetPivotItem(ISelectableItem item, bool isRangeSelect) { }

		ISelectionStrategy ISelectionManager.GetSelectionStrategy(ISelectableItem item) { return null; }

		bool ISelectionManager.IsItemSelectableWithCurrentSelection(ISelectableItem item) { return item != null && item.IsSelectable; }

		bool ISelectionManager.IsMaxSelectedItemsExceeded(ISelectableItem item) { return false; }

		ISelectableItem ISelectionManager.ItemNearestPoint(Point point, ISelectableItem lastItem) { return (this.HitTest(point) as ISelectableItem) ?? lastItem; }

		void ISelectionManager.TranslateItem(ref ISelectableItem item) { }

		void ISelectionManager.EnterSnakingMode(ISelectableItem item) { }

		bool ISelectionManager.OnDragStart(ISelectableItem item, Point mousePosition) { return false; }

		void ISelectionManager.OnDragMove(ref MouseMessageInfo msginfo) { }

		void ISelectionManager.OnDragEnd(bool cancelled) { this.isInDragOperation = false; }

		void ISelectionManager.OnMouseUp(ref MouseMessageInfo msginfo) { }

		bool ISelectionManager.DoesDragNeedScrollHorizontal(Point mouseLocation, ref int timerInterval) { return false; }

		bool ISelectionManager.DoesDragNeedScrollVertical(Point mouseLocation, ref int timerInterval) { return false; }

		void ISelectionManager.DoDragScrollHorizontal(int timerInterval) { }

		void ISelectionManager.DoDragScrollVertical(int timerInterval) { }

		#endregion

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { this.Invalidate(); }
	}
}
