// Stand-in for the missing rest of the control library: a combo editor, a WinForms ComboBox over a value list.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A combo box whose items are the <see cref="ValueListItem"/>s of its <see cref="ValueList"/>;
	/// <see cref="Value"/> is the data value of the selected item (or the typed text).
	/// </summary>
	public class UltraComboEditor : ComboBox, ISupportInitialize
	{
		private readonly EditorButtonsCollection buttonsRight = new EditorButtonsCollection();
		private Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList();
		private Infragistics.Win.DropDownStyle dropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		private AppearanceBase appearance;
		private bool syncing;

		/// <summary>Creates an editor.</summary>
		public UltraComboEditor()
		{
			EditorButtonStrip right = new EditorButtonStrip(this, this.buttonsRight, DockStyle.Right);
			right.ButtonClick = b =>
			{
				if (this.EditorButtonClick != null)
					this.EditorButtonClick(this, new EditorButtonEventArgs(b, this));
			};
			this.valueList.ItemCheckStateChanged = this.ShowCheckedItems;
		}

		/// <summary>Shows the texts of the checked items, "; " between them, as the editor's text.</summary>
		private void ShowCheckedItems()
		{
			System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
			foreach (Infragistics.Win.ValueListItem item in this.CheckedItems)
				texts.Add(item.DisplayText);
			base.Text = string.Join("; ", texts.ToArray());
		}

		/// <summary>Raised when the value changes.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Raised when another item is selected.</summary>
		public event EventHandler SelectionChanged;

		/// <summary>Raised when the list closes.</summary>
		public event EventHandler AfterCloseUp;

		/// <summary>Raised when the editor gets the focus.</summary>
		public event EventHandler AfterEnterEditMode;

		/// <summary>Raised before the editor loses the focus.</summary>
		public event BeforeExitEditModeEventHandler BeforeExitEditMode;

		/// <summary>Raised when the editor has lost the focus.</summary>
		public event EventHandler AfterExitEditMode;

		/// <summary>Raised when a button beside the text is clicked.</summary>
		public event EditorButtonEventHandler EditorButtonClick;

		/// <summary>Gets the buttons at the right of the text.</summary>
		public EditorButtonsCollection ButtonsRight { get { return this.buttonsRight; } }

		/// <summary>Gets or sets the value list that holds the items.</summary>
		public Infragistics.Win.ValueList ValueList
		{
			get { return this.valueList; }
			set { this.valueList = value ?? new Infragistics.Win.ValueList(); this.valueList.ItemCheckStateChanged = this.ShowCheckedItems; this.SyncItems(); }
		}

		/// <summary>Gets the items (those of <see cref="ValueList"/>).</summary>
		public new Infragistics.Win.ValueListItemsCollection Items
		{
			get { return this.valueList.ValueListItems; }
		}

		/// <summary>Gets or sets the selected item.</summary>
		public new Infragistics.Win.ValueListItem SelectedItem
		{
			get { this.SyncItems(); return base.SelectedItem as Infragistics.Win.ValueListItem; }
			set { this.SyncItems(); base.SelectedItem = value; }
		}

		/// <summary>Gets or sets the index of the selected item.</summary>
		public new int SelectedIndex
		{
			get { this.SyncItems(); return base.SelectedIndex; }
			set { this.SyncItems(); base.SelectedIndex = value; }
		}

		/// <summary>
		/// Gets or sets the value: the data value of the selected item, else the typed text (or null when
		/// only list values are allowed). Setting it selects the item with that data value (or display text).
		/// </summary>
		public object Value
		{
			get
			{
				Infragistics.Win.ValueListItem item = this.SelectedItem;
				if (item != null)
					return item.DataValue;
				if (this.dropDownStyle == Infragistics.Win.DropDownStyle.DropDownList || this.Text.Length == 0)
					return null;
				return this.Text;
			}
			set
			{
				this.SyncItems();
				int index = this.IndexOfValue(value);
				if (index >= 0)
					base.SelectedIndex = index;
				else
				{
					base.SelectedIndex = -1;
					this.Text = value == null || value is DBNull ? string.Empty : value.ToString();
				}
			}
		}

		/// <summary>Gets or sets the text; in a drop-down list, setting it selects the item with that text.</summary>
		public override string Text
		{
			get { return base.Text; }
			set { this.SyncItems(); base.Text = value; }
		}

		/// <summary>Gets or sets the drop-down style.</summary>
		public new Infragistics.Win.DropDownStyle DropDownStyle
		{
			get { return this.dropDownStyle; }
			set
			{
				this.dropDownStyle = value;
				base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}

		/// <summary>Gets or sets the auto-complete mode.</summary>
		public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }

		/// <summary>Gets or sets the appearance; its colours are applied to the editor.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets or sets when the drop-down button is shown.</summary>
		public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

		/// <summary>Gets or sets the width of the list; 0 means the editor's width.</summary>
		public int DropDownListWidth
		{
			get { return this.DropDownWidth; }
			set { if (value > 0) this.DropDownWidth = value; }
		}

		/// <summary>Gets or sets the draw filter.</summary>
		public IUIElementDrawFilter DrawFilter { get; set; }

		/// <summary>Gets or sets whether only list values may be entered.</summary>
		public bool LimitToList { get; set; }

		/// <summary>Gets or sets how many recently used items are kept.</summary>
		public int MaxMRUItems { get; set; }

		/// <summary>Gets or sets the text shown while the editor is empty.</summary>
		public string NullText { get; set; } = string.Empty;

		/// <summary>Gets or sets the appearance of the null text.</summary>
		public AppearanceBase NullTextAppearance { get; set; }

		/// <summary>Gets or sets whether the value may be empty.</summary>
		public bool Nullable { get; set; } = true;

		/// <summary>Gets or sets how the items are sorted.</summary>
		public ValueListSortStyle SortStyle
		{
			get { return this.valueList.SortStyle; }
			set { this.valueList.SortStyle = value; }
		}

		/// <summary>Gets or sets how the text is rendered.</summary>
		public TextRenderingMode TextRenderingMode { get; set; }

		/// <summary>Gets or sets whether the list drops down when typing starts.</summary>
		public bool AutoDropDown { get; set; }

		/// <summary>Gets or sets whether the value cannot be changed (the list does not drop down, typing is ignored).</summary>
		public bool ReadOnly { get; set; }

		/// <summary>Ignores typing while read-only; drops the list down on typing when asked to.</summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (this.ReadOnly)
			{
				e.Handled = true;
				return;
			}
			if (this.AutoDropDown && !this.DroppedDown && !char.IsControl(e.KeyChar))
				this.DroppedDown = true;
			base.OnKeyPress(e);
		}

		/// <summary>Ignores deleting and arrow keys while read-only.</summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (this.ReadOnly && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.F4))
			{
				e.Handled = true;
				return;
			}
			base.OnKeyDown(e);
		}

		/// <summary>Gets whether the editor is being edited (has the focus).</summary>
		public bool IsInEditMode { get { return this.Focused; } }

		/// <summary>Gets the editor (this control).</summary>
		public UltraComboEditor Editor { get { return this; } }

		/// <summary>Whether the text matches the display text of an item.</summary>
		public bool IsItemInList()
		{
			return this.IsItemInList(this.Text);
		}

		/// <summary>Whether a text matches the display text of an item.</summary>
		public bool IsItemInList(string text)
		{
			foreach (Infragistics.Win.ValueListItem item in this.Items)
				if (string.Equals(item.DisplayText, text, StringComparison.CurrentCultureIgnoreCase))
					return true;
			return false;
		}

		/// <summary>Brings the combo box's own list in line with the value list's items.</summary>
		private void SyncItems()
		{
			if (this.syncing)
				return;
			Infragistics.Win.ValueListItemsCollection items = this.valueList.ValueListItems;
			bool same = base.Items.Count == items.Count;
			for (int i = 0; same && i < items.Count; i++)
				same = ReferenceEquals(base.Items[i], items[i]);
			if (same)
				return;
			this.syncing = true;
			try
			{
				object selected = base.SelectedItem;
				string text = this.Text;
				this.BeginUpdate();
				base.Items.Clear();
				foreach (Infragistics.Win.ValueListItem item in items)
					base.Items.Add(item);
				this.EndUpdate();
				if (selected != null && base.Items.Contains(selected))
					base.SelectedItem = selected;
				else if (this.dropDownStyle != Infragistics.Win.DropDownStyle.DropDownList)
					this.Text = text;
			}
			finally
			{
				this.syncing = false;
			}
		}

		private int IndexOfValue(object value)
		{
			if (value == null)
				return -1;
			Infragistics.Win.ValueListItemsCollection items = this.valueList.ValueListItems;
			for (int i = 0; i < items.Count; i++)
				if (object.Equals(items[i].DataValue, value))
					return i;
			for (int i = 0; i < items.Count; i++)
				if (value is string && string.Equals(items[i].DisplayText, (string)value, StringComparison.CurrentCultureIgnoreCase))
					return i;
			return -1;
		}

		/// <summary>Fills the list before it drops down.</summary>
		protected override void OnDropDown(EventArgs e)
		{
			CancelEventArgs args = new CancelEventArgs();
			if (!this.ReadOnly && this.BeforeDropDown != null)
				this.BeforeDropDown(this, args);
			if (this.ReadOnly || args.Cancel)
			{
				this.BeginInvoke(new MethodInvoker(delegate { this.DroppedDown = false; }));
				return;
			}
			this.SyncItems();
			base.OnDropDown(e);
		}

		/// <summary>Fills the list when the editor is created.</summary>
		protected override void OnCreateControl()
		{
			this.SyncItems();
			base.OnCreateControl();
		}

		/// <summary>Raises <see cref="AfterCloseUp"/>.</summary>
		protected override void OnDropDownClosed(EventArgs e)
		{
			base.OnDropDownClosed(e);
			if (this.AfterCloseUp != null)
				this.AfterCloseUp(this, EventArgs.Empty);
		}

		/// <summary>Raises <see cref="ValueChanged"/>.</summary>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!this.syncing && this.SelectionChanged != null)
				this.SelectionChanged(this, EventArgs.Empty);
			if (!this.syncing && this.ValueChanged != null)
				this.ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>Raises <see cref="ValueChanged"/> when typed text matches no item.</summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			// Text that is not the selected item's (typed or set) changes the value; the list may keep
			// its old selection then.
			if (!this.syncing && (base.SelectedIndex < 0 || !string.Equals(this.GetItemText(base.SelectedItem), this.Text)) && this.ValueChanged != null)
				this.ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>Raises <see cref="AfterEnterEditMode"/>.</summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			if (this.AfterEnterEditMode != null)
				this.AfterEnterEditMode(this, EventArgs.Empty);
		}

		/// <summary>Raises <see cref="BeforeExitEditMode"/>; a cancel keeps the focus.</summary>
		protected override void OnValidating(CancelEventArgs e)
		{
			if (this.BeforeExitEditMode != null)
			{
				BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs(false, true);
				this.BeforeExitEditMode(this, args);
				if (args.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}
			base.OnValidating(e);
		}

		/// <summary>Raises <see cref="AfterExitEditMode"/>.</summary>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			if (this.AfterExitEditMode != null)
				this.AfterExitEditMode(this, EventArgs.Empty);
		}

		/// <summary>Raised before the list opens; a cancel keeps it closed.</summary>
		public event CancelEventHandler BeforeDropDown;

		/// <summary>Opens the list.</summary>
		public new void DropDown()
		{
			this.SyncItems();
			base.DroppedDown = true;
		}

		/// <summary>Closes the list.</summary>
		public void CloseUp()
		{
			base.DroppedDown = false;
		}

		/// <summary>Gets the items whose check box is checked.</summary>
		public System.Collections.Generic.List<Infragistics.Win.ValueListItem> CheckedItems
		{
			get
			{
				System.Collections.Generic.List<Infragistics.Win.ValueListItem> items = new System.Collections.Generic.List<Infragistics.Win.ValueListItem>();
				foreach (Infragistics.Win.ValueListItem item in this.Items)
				{
					if (item.CheckState == CheckState.Checked)
						items.Add(item);
				}
				return items;
			}
		}

		/// <summary>Ends editing; with <paramref name="forceExit"/> a refusing validation is ignored, and without <paramref name="applyChanges"/> the text goes back to the value.</summary>
		public bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			if (!applyChanges)
				this.Text = this.SelectedItem != null ? this.SelectedItem.DisplayText : this.Text;
			return this.ExitEditMode() || forceExit;
		}

		/// <summary>Ends editing: the typed text is committed and the focus leaves the editor.</summary>
		public bool ExitEditMode()
		{
			CancelEventArgs args = new CancelEventArgs();
			this.OnValidating(args);
			if (args.Cancel)
				return false;
			if (this.ContainsFocus && this.Parent != null)
				this.Parent.SelectNextControl(this, true, true, true, true);
			return true;
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization: fills the list.</summary>
		public void EndInit() { this.SyncItems(); }
	}
}
