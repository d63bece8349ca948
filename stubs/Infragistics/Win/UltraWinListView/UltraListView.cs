// Stand-in for the missing rest of the control library: a list view, a WinForms ListView of keyed items with sub-item columns.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>
	/// A list view of <see cref="UltraListViewItem"/>s: the main column shows their values, the
	/// <see cref="SubItemColumns"/> their sub-items. Selection, check and edit changes raise the item events.
	/// </summary>
	public class UltraListView : ListView, ISupportInitialize
	{
		private readonly UltraListViewItemsCollection items;
		private readonly UltraListViewSelectedItemsCollection selectedItems;
		private readonly UltraListViewSelectedItemsCollection checkedItems;
		private readonly UltraListViewSubItemColumnsCollection subItemColumns;
		private readonly UltraListViewMainColumn mainColumn = new UltraListViewMainColumn();
		private readonly UltraListViewItemSettings itemSettings;
		private readonly UltraListViewDetailsSettings viewSettingsDetails;
		private readonly UltraListViewDetailsSettings viewSettingsList;
		private readonly UltraListViewDetailsSettings viewSettingsIcons;
		private readonly UltraListViewDetailsSettings viewSettingsTiles;
		private readonly UltraListViewDetailsSettings viewSettingsThumbnails;
		private UltraListViewStyle view = UltraListViewStyle.Details;
		private AppearanceBase appearance;
		private UIElementBorderStyle borderStyle;
		private bool selectionChangePending;

		/// <summary>Creates a list view in details view.</summary>
		public UltraListView()
		{
			this.items = new UltraListViewItemsCollection(this);
			this.selectedItems = new UltraListViewSelectedItemsCollection(this, false);
			this.checkedItems = new UltraListViewSelectedItemsCollection(this, true);
			this.subItemColumns = new UltraListViewSubItemColumnsCollection(this);
			this.itemSettings = new UltraListViewItemSettings(this);
			this.viewSettingsDetails = new UltraListViewDetailsSettings(this);
			this.viewSettingsList = new UltraListViewDetailsSettings(this);
			this.viewSettingsIcons = new UltraListViewDetailsSettings(this);
			this.viewSettingsTiles = new UltraListViewDetailsSettings(this);
			this.viewSettingsThumbnails = new UltraListViewDetailsSettings(this);
			base.View = System.Windows.Forms.View.Details;
			this.HideSelection = false;
			this.OnColumnsChanged();
		}

		/// <summary>Raised when the selection has changed.</summary>
		public event ItemSelectionChangedEventHandler ItemSelectionChanged;

		/// <summary>Raised before the selection changes by a click; a cancel keeps the old selection.</summary>
		public event ItemSelectionChangingEventHandler ItemSelectionChanging;

		/// <summary>Raised when an item's check state has changed.</summary>
		public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;

		/// <summary>Raised before an item's check state changes; a cancel keeps the old state.</summary>
		public event ItemCheckStateChangingEventHandler ItemCheckStateChanging;

		/// <summary>Raised when an item is double-clicked.</summary>
		public event ItemDoubleClickEventHandler ItemDoubleClick;

		/// <summary>Raised when an item becomes the active one.</summary>
		public event ItemActivatedEventHandler ItemActivated;

		/// <summary>Raised before an edited item takes its new text; a cancel keeps the old text.</summary>
		public event ItemExitingEditModeEventHandler ItemExitingEditMode;

		/// <summary>Raised after an item has been edited.</summary>
		public event ItemExitedEditModeEventHandler ItemExitedEditMode;

		/// <summary>Gets the items.</summary>
		public new UltraListViewItemsCollection Items { get { return this.items; } }

		/// <summary>Gets the selected items.</summary>
		public new UltraListViewSelectedItemsCollection SelectedItems { get { return this.selectedItems; } }

		/// <summary>Gets the checked items.</summary>
		public new UltraListViewSelectedItemsCollection CheckedItems { get { return this.checkedItems; } }

		internal ListView.ListViewItemCollection BaseItems { get { return base.Items; } }

		internal ListView.SelectedListViewItemCollection SelectedItemsBase { get { return base.SelectedItems; } }

		internal ListView.CheckedListViewItemCollection CheckedItemsBase { get { return base.CheckedItems; } }

		/// <summary>Gets the main column.</summary>
		public UltraListViewMainColumn MainColumn { get { return this.mainColumn; } }

		/// <summary>Gets the sub-item columns.</summary>
		public UltraListViewSubItemColumnsCollection SubItemColumns { get { return this.subItemColumns; } }

		/// <summary>Gets or sets the active item.</summary>
		public UltraListViewItem ActiveItem
		{
			get { return this.FocusedItem as UltraListViewItem; }
			set { if (value != null) value.Activate(); }
		}

		/// <summary>Gets the item settings.</summary>
		public UltraListViewItemSettings ItemSettings { get { return this.itemSettings; } }

		/// <summary>Gets the settings of the details view.</summary>
		public UltraListViewDetailsSettings ViewSettingsDetails { get { return this.viewSettingsDetails; } }

		/// <summary>Gets the settings of the list view.</summary>
		public UltraListViewDetailsSettings ViewSettingsList { get { return this.viewSettingsList; } }

		/// <summary>Gets the settings of the icons view.</summary>
		public UltraListViewDetailsSettings ViewSettingsIcons { get { return this.viewSettingsIcons; } }

		/// <summary>Gets the settings of the tiles view.</summary>
		public UltraListViewDetailsSettings ViewSettingsTiles { get { return this.viewSettingsTiles; } }

		/// <summary>Gets the settings of the thumbnails view.</summary>
		public UltraListViewDetailsSettings ViewSettingsThumbnails { get { return this.viewSettingsThumbnails; } }

		/// <summary>Gets or sets the view.</summary>
		public new UltraListViewStyle View
		{
			get { return this.view; }
			set
			{
				this.view = value;
				switch (value)
				{
					case UltraListViewStyle.Details: base.View = System.Windows.Forms.View.Details; break;
					case UltraListViewStyle.List: base.View = System.Windows.Forms.View.List; break;
					case UltraListViewStyle.SingleColumn: base.View = System.Windows.Forms.View.List; break;
					case UltraListViewStyle.Tiles: base.View = System.Windows.Forms.View.Tile; break;
					default: base.View = System.Windows.Forms.View.LargeIcon; break;
				}
				this.UpdateCheckBoxes();
			}
		}

		/// <summary>Gets or sets the appearance; its colours are applied to the list view.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets or sets the border style.</summary>
		public new UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		/// <summary>Gets or sets the draw filter.</summary>
		public IUIElementDrawFilter DrawFilter { get; set; }

		/// <summary>Gets the main element (with an element on each shown item).</summary>
		public UltraListViewUIElement UIElement
		{
			get
			{
				if (this.uiElement == null)
					this.uiElement = new UltraListViewUIElement(this);
				this.uiElement.DirtyChildElements(false);
				return this.uiElement;
			}
		}
		private UltraListViewUIElement uiElement;

		/// <summary>Returns the item at a point of the control, or null.</summary>
		public UltraListViewItem ItemFromPoint(System.Drawing.Point point)
		{
			return this.GetItemAt(point.X, point.Y) as UltraListViewItem;
		}

		/// <summary>Returns the item at a point of the control, or null; with <paramref name="ignoreItemBounds"/>, any point on the item's row counts.</summary>
		public UltraListViewItem ItemFromPoint(System.Drawing.Point point, bool ignoreItemBounds)
		{
			UltraListViewItem item = this.ItemFromPoint(point);
			if (item == null && ignoreItemBounds && this.Items.Count > 0)
			{
				System.Windows.Forms.ListViewItem row = this.GetItemAt(this.Items[0].Bounds.Left + 1, point.Y);
				item = row as UltraListViewItem;
			}
			return item;
		}

		/// <summary>Returns the item at a point of the control, or null.</summary>
		public UltraListViewItem ItemFromPoint(int x, int y)
		{
			return this.GetItemAt(x, y) as UltraListViewItem;
		}

		/// <summary>Re-creates the WinForms columns from the main and sub-item columns.</summary>
		internal void OnColumnsChanged()
		{
			this.Columns.Clear();
			this.Columns.Add(this.mainColumn.Header);
			foreach (UltraListViewSubItemColumn column in this.subItemColumns)
				this.Columns.Add(column.Header);
			foreach (UltraListViewItem item in base.Items)
				item.SyncSubItems();
			this.FitColumns();
		}

		/// <summary>Shows the sub-items and appearance of an added item.</summary>
		internal void OnItemAdded(UltraListViewItem item)
		{
			item.SyncSubItems();
			item.ApplyAppearance();
		}

		/// <summary>Shows check boxes when the current view's settings ask for them.</summary>
		internal void UpdateCheckBoxes()
		{
			UltraListViewDetailsSettings settings = this.view == UltraListViewStyle.Details ? this.viewSettingsDetails : this.view == UltraListViewStyle.List || this.view == UltraListViewStyle.SingleColumn ? this.viewSettingsList : this.viewSettingsIcons;
			this.CheckBoxes = settings.CheckBoxStyle != CheckBoxStyle.None;
		}

		/// <summary>Fits the columns to the width when the details settings ask for it.</summary>
		internal void FitColumns()
		{
			if (this.viewSettingsDetails == null || this.viewSettingsDetails.AutoFitColumns != AutoFitColumns.ResizeAllColumns || this.Columns.Count == 0)
				return;
			int width = Math.Max(this.ClientSize.Width - 4, this.Columns.Count * 20);
			foreach (ColumnHeader header in this.Columns)
				header.Width = width / this.Columns.Count;
		}

		/// <summary>Fits the columns after a resize.</summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			this.FitColumns();
		}

		/// <summary>Raises <see cref="ItemSelectionChanged"/> once per change of the selection.</summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (this.selectionChangePending)
				return;
			this.selectionChangePending = true;
			if (this.IsHandleCreated)
				this.BeginInvoke(new MethodInvoker(this.RaiseSelectionChanged));
			else
				this.RaiseSelectionChanged();
		}

		private void RaiseSelectionChanged()
		{
			this.selectionChangePending = false;
			if (this.ItemSelectionChanged != null)
				this.ItemSelectionChanged(this, new ItemSelectionChangedEventArgs(new UltraListViewSelectedItemsCollection(this.SelectedUltraItems())));
		}

		private System.Collections.Generic.List<UltraListViewItem> SelectedUltraItems()
		{
			System.Collections.Generic.List<UltraListViewItem> list = new System.Collections.Generic.List<UltraListViewItem>();
			foreach (ListViewItem item in base.SelectedItems)
				list.Add((UltraListViewItem)item);
			return list;
		}

		/// <summary>Raises <see cref="ItemSelectionChanging"/> before a click changes the selection.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (this.ItemSelectionChanging != null && e.Button == MouseButtons.Left)
			{
				UltraListViewItem hit = this.GetItemAt(e.X, e.Y) as UltraListViewItem;
				if (hit != null && !hit.Selected)
				{
					ItemSelectionChangingEventArgs args = new ItemSelectionChangingEventArgs(new UltraListViewSelectedItemsCollection(new UltraListViewItem[] { hit }));
					this.ItemSelectionChanging(this, args);
					if (args.Cancel)
						return;
				}
			}
			base.OnMouseDown(e);
		}

		/// <summary>Raises <see cref="ItemCheckStateChanging"/>; a cancel keeps the old state.</summary>
		protected override void OnItemCheck(ItemCheckEventArgs ice)
		{
			base.OnItemCheck(ice);
			if (this.ItemCheckStateChanging != null && ice.Index >= 0 && ice.Index < base.Items.Count)
			{
				ItemCheckStateChangingEventArgs args = new ItemCheckStateChangingEventArgs((UltraListViewItem)base.Items[ice.Index], ice.NewValue);
				this.ItemCheckStateChanging(this, args);
				if (args.Cancel)
					ice.NewValue = ice.CurrentValue;
			}
		}

		/// <summary>Raises <see cref="ItemCheckStateChanged"/>.</summary>
		protected override void OnItemChecked(ItemCheckedEventArgs e)
		{
			// A box the user unchecks leaves the indeterminate state.
			((UltraListViewItem)e.Item).indeterminate &= e.Item.Checked;
			base.OnItemChecked(e);
			if (this.ItemCheckStateChanged != null)
				this.ItemCheckStateChanged(this, new ItemCheckStateChangedEventArgs((UltraListViewItem)e.Item));
		}

		/// <summary>Raises <see cref="ItemDoubleClick"/> for the item under the mouse.</summary>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			UltraListViewItem hit = this.GetItemAt(e.X, e.Y) as UltraListViewItem;
			if (hit != null && this.ItemDoubleClick != null)
				this.ItemDoubleClick(this, new ItemDoubleClickEventArgs(hit));
		}

		/// <summary>Raises <see cref="ItemActivated"/> when the active item changes.</summary>
		protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
		{
			base.OnItemSelectionChanged(e);
			if (e.IsSelected && this.ItemActivated != null)
				this.ItemActivated(this, new ItemActivatedEventArgs((UltraListViewItem)e.Item));
		}

		/// <summary>Set while an edit started from code (<see cref="UltraListViewItem.BeginEdit"/>) runs on a list the user may not edit.</summary>
		internal bool labelEditFromCode;

		/// <summary>Raises <see cref="ItemExitingEditMode"/> and <see cref="ItemExitedEditMode"/> around an edit.</summary>
		protected override void OnAfterLabelEdit(LabelEditEventArgs e)
		{
			base.OnAfterLabelEdit(e);
			if (this.labelEditFromCode)
			{
				this.labelEditFromCode = false;
				this.LabelEdit = false;
			}
			UltraListViewItem item = (UltraListViewItem)base.Items[e.Item];
			if (e.Label == null)
				return;
			if (this.ItemExitingEditMode != null)
			{
				ItemExitingEditModeEventArgs args = new ItemExitingEditModeEventArgs(item, new UltraListViewItemEditor(e.Label));
				this.ItemExitingEditMode(this, args);
				if (args.Cancel)
				{
					e.CancelEdit = true;
					return;
				}
			}
			item.Value = e.Label;
			if (this.ItemExitedEditMode != null)
				this.ItemExitedEditMode(this, new ItemExitedEditModeEventArgs(item));
		}

		/// <summary>Sorts by a clicked column when column sorting is allowed.</summary>
		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			base.OnColumnClick(e);
			if (!this.viewSettingsDetails.AllowColumnSorting)
				return;
			this.sortColumn = e.Column;
			this.Sorting = this.Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
			this.ListViewItemSorter = new ItemComparer(this);
			this.Sort();
		}
		private int sortColumn;

		/// <summary>Compares items by the sort column's value (sub-item values by key).</summary>
		private class ItemComparer : IComparer
		{
			private readonly UltraListView owner;

			public ItemComparer(UltraListView owner) { this.owner = owner; }

			public int Compare(object x, object y)
			{
				UltraListViewItem a = (UltraListViewItem)x, b = (UltraListViewItem)y;
				object va = this.ValueOf(a), vb = this.ValueOf(b);
				int r = va is IComparable && vb != null && va.GetType() == vb.GetType() ? ((IComparable)va).CompareTo(vb) : string.Compare(Convert.ToString(va), Convert.ToString(vb), StringComparison.CurrentCulture);
				return this.owner.Sorting == SortOrder.Descending ? -r : r;
			}

			private object ValueOf(UltraListViewItem item)
			{
				int c = this.owner.sortColumn;
				if (c <= 0 || c > this.owner.subItemColumns.Count)
					return item.Value;
				return item.SubItems[this.owner.subItemColumns[c - 1].Key].Value;
			}
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { this.UpdateCheckBoxes(); this.FitColumns(); }
	}
}
