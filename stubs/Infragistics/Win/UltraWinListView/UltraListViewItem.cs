// Stand-in for the missing rest of the control library: an item of the list view, a WinForms ListViewItem with a key, a value and sub-items by column key.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>
	/// An item of <see cref="UltraListView"/>: its <see cref="Value"/> is shown in the main column, its
	/// <see cref="SubItems"/> in the sub-item columns.
	/// </summary>
	public class UltraListViewItem : UltraListViewItemBase
	{
		private object value;
		private AppearanceBase appearance;
		private readonly UltraListViewSubItemsCollection subItems;

		/// <summary>Creates an item.</summary>
		public UltraListViewItem() : this(null, null) { }

		/// <summary>Creates an item with a value; a text value is also the item's key.</summary>
		public UltraListViewItem(object value) : this(value, null) { if (value is string) this.Key = (string)value; }

		/// <summary>Creates an item with a value and sub-item values (in column order).</summary>
		public UltraListViewItem(object value, object[] subItemValues)
		{
			this.subItems = new UltraListViewSubItemsCollection(this);
			this.Value = value;
			if (subItemValues != null)
				for (int i = 0; i < subItemValues.Length; i++)
					this.subItems["#" + i].Value = subItemValues[i];
		}

		private bool visible = true;

		/// <summary>Gets or sets whether the item is listed; a hidden item stays in the items (found by its key) but is taken off the list.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				this.visible = value;
				if (!value && this.Control != null)
					this.Control.Items.Hide(this);
			}
		}

		/// <summary>Gets or sets the key.</summary>
		public string Key
		{
			get { return this.Name; }
			set { this.Name = value; }
		}

		/// <summary>Gets or sets the value, shown in the main column.</summary>
		public override object Value
		{
			get { return this.value; }
			set { this.value = value; this.Text = value == null ? string.Empty : value.ToString(); }
		}

		/// <summary>Gets the shown text.</summary>
		public string DisplayText { get { return this.Text; } }

		/// <summary>Gets or sets the data value (the value).</summary>
		public object DataValue
		{
			get { return this.value; }
			set { this.Value = value; }
		}

		/// <summary>Gets or sets the appearance; its colours, font and image are applied to the item.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) this.SetAppearance(new Infragistics.Win.Appearance()); return this.appearance; }
			set { this.SetAppearance(value); }
		}

		/// <summary>Set while the item's check state is indeterminate (its box shows checked).</summary>
		internal bool indeterminate;

		/// <summary>Gets or sets the check state.</summary>
		public CheckState CheckState
		{
			get { return this.Checked ? (this.indeterminate ? CheckState.Indeterminate : CheckState.Checked) : CheckState.Unchecked; }
			set { this.indeterminate = value == CheckState.Indeterminate; this.Checked = value != CheckState.Unchecked; }
		}

		/// <summary>Gets whether the item is selected.</summary>
		public bool IsSelected { get { return this.Selected; } }

		/// <summary>Gets whether the item is the active one.</summary>
		public bool IsActive { get { return this.Focused; } }

		/// <summary>Gets the sub-items, by column key.</summary>
		public new UltraListViewSubItemsCollection SubItems { get { return this.subItems; } }

		/// <summary>Gets the list view the item is in.</summary>
		public UltraListView Control { get { return this.ListView as UltraListView; } }

		/// <summary>Makes the item the active (focused) one.</summary>
		public void Activate()
		{
			this.Focused = true;
			if (this.ListView != null)
				this.EnsureVisible();
		}

		/// <summary>Puts the item in edit mode; a call from code edits even where the user may not (the list's edit setting comes back after the edit).</summary>
		public new void BeginEdit()
		{
			UltraListView view = this.Control;
			if (view != null && !view.LabelEdit)
			{
				view.LabelEdit = true;
				view.labelEditFromCode = true;
			}
			base.BeginEdit();
		}

		private void SetAppearance(AppearanceBase value)
		{
			if (this.appearance != null)
				this.appearance.SubObjectPropChanged -= this.OnAppearanceChanged;
			this.appearance = value;
			if (value != null)
				value.SubObjectPropChanged += this.OnAppearanceChanged;
			this.ApplyAppearance();
		}

		private void OnAppearanceChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.ApplyAppearance();
		}

		/// <summary>Applies the appearance's colours and font to the item.</summary>
		internal void ApplyAppearance()
		{
			if (this.appearance == null)
				return;
			Infragistics.Win.Misc.ControlAppearance.ApplyToItem(this, this.appearance);
		}

		/// <summary>Writes the sub-item values into the WinForms sub-items, in the list view's column order.</summary>
		internal void SyncSubItems()
		{
			UltraListView view = this.Control;
			if (view == null)
				return;
			ListViewSubItemCollection subs = base.SubItems;
			int count = view.SubItemColumns.Count;
			while (subs.Count > count + 1)
				subs.RemoveAt(subs.Count - 1);
			for (int i = 0; i < count; i++)
			{
				UltraListViewSubItem sub = this.subItems[view.SubItemColumns[i].Key];
				if (sub.Value == null)
				{
					UltraListViewSubItem byIndex = this.subItems["#" + i];
					if (byIndex.Value != null)
						sub = byIndex;
				}
				string text = sub.Text;
				if (subs.Count > i + 1)
					subs[i + 1].Text = text;
				else
					subs.Add(text);
			}
		}
	}
}
