// Stand-in for the missing rest of the control library: a list of data values with display texts, used by combo editors and grid columns.
using System;

namespace Infragistics.Win
{
	/// <summary>
	/// A list of <see cref="ValueListItem"/>s (data values with display texts).
	/// </summary>
	public partial class ValueList : IValueList
	{
		private ValueListSortStyle sortStyle;

		/// <summary>Creates an empty list.</summary>
		public ValueList()
		{
			this.ValueListItems = new ValueListItemsCollection(this);
		}

		/// <summary>Creates an empty list (the number is a designer id).</summary>
		public ValueList(int id) : this() { }

		/// <summary>Called when an item's check state changes (the combo editor shows the checked items then).</summary>
		internal Action ItemCheckStateChanged;

		/// <summary>The owner that last activated the list.</summary>
		public IValueListOwner Owner { get; private set; }

		/// <summary>The index of the selected item, -1 when none.</summary>
		public int SelectedItemIndex { get; set; } = -1;

		/// <summary>Whether the list is dropped down.</summary>
		public bool IsDroppedDown { get; private set; }

		/// <summary>Makes the owner the list's current owner.</summary>
		public void Activate(IValueListOwner owner)
		{
			this.Owner = owner;
		}

		/// <summary>Drops the list down with an item selected.</summary>
		public void DropDown(System.Drawing.Rectangle rect, int selectedItemIndex, string editAreaText)
		{
			this.SelectedItemIndex = selectedItemIndex;
			this.IsDroppedDown = true;
		}

		/// <summary>Closes the dropped-down list.</summary>
		public void CloseUp()
		{
			this.IsDroppedDown = false;
		}

		/// <summary>Moves the selection by the wheel's turn while the list is dropped down; true when it did.</summary>
		public bool ProcessOnMouseWheel(System.Windows.Forms.MouseEventArgs e)
		{
			if (!this.IsDroppedDown || e == null || e.Delta == 0)
				return false;
			this.MoveNextItemPreviousItem(e.Delta < 0);
			return true;
		}

		/// <summary>Selects the next (or previous) item.</summary>
		public void MoveNextItemPreviousItem(bool next)
		{
			int count = this.ValueListItems != null ? this.ValueListItems.Count : 0;
			if (count > 0)
				this.SelectedItemIndex = System.Math.Max(0, System.Math.Min(count - 1, this.SelectedItemIndex + (next ? 1 : -1)));
		}

		/// <summary>Gets or sets the key.</summary>
		public string Key { get; set; }

		/// <summary>Gets or sets custom data.</summary>
		public object Tag { get; set; }

		/// <summary>Gets the items.</summary>
		public ValueListItemsCollection ValueListItems { get; private set; }

		/// <summary>Gets or sets how the items are sorted by text.</summary>
		public ValueListSortStyle SortStyle
		{
			get { return this.sortStyle; }
			set { this.sortStyle = value; this.ValueListItems.Sort(); }
		}

		/// <summary>Gets or sets the most items shown in a drop-down.</summary>
		public int MaxDropDownItems { get; set; } = 8;

		/// <summary>Returns the first item with a data value, or null.</summary>
		public ValueListItem FindByDataValue(object dataValue)
		{
			foreach (ValueListItem item in this.ValueListItems)
				if (object.Equals(item.DataValue, dataValue))
					return item;
			return null;
		}

		/// <summary>Returns the text shown for a data value (and the item's index, or -1 with the value's own text).</summary>
		public string GetText(object dataValue, ref int index)
		{
			ValueListItem item = this.FindByDataValue(dataValue);
			index = item != null ? this.ValueListItems.IndexOf(item) : -1;
			return item != null ? item.DisplayText : (dataValue == null ? string.Empty : dataValue.ToString());
		}

		/// <summary>Returns the data value of a display text (and the item's index, or -1 with null).</summary>
		public object GetValue(string text, ref int index)
		{
			ValueListItem item = this.FindByDisplayText(text);
			index = item != null ? this.ValueListItems.IndexOf(item) : -1;
			return item != null ? item.DataValue : null;
		}

		/// <summary>Returns the first item with a display text (ignoring case), or null.</summary>
		public ValueListItem FindByDisplayText(string displayText)
		{
			foreach (ValueListItem item in this.ValueListItems)
				if (string.Equals(item.DisplayText, displayText, StringComparison.CurrentCultureIgnoreCase))
					return item;
			return null;
		}
	}
}
