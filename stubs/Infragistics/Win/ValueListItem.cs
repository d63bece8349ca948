// Stand-in for the missing rest of the control library: an item of a value list: a data value and its display text.
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// An item of a <see cref="ValueList"/>: a data value and the text shown for it.
	/// </summary>
	public partial class ValueListItem
	{
		private string displayText;
		private AppearanceBase appearance;

		/// <summary>Creates an item without a value.</summary>
		public ValueListItem() { }

		/// <summary>Creates an item whose text is its value's text.</summary>
		public ValueListItem(object dataValue) { this.DataValue = dataValue; }

		/// <summary>Creates an item with a value and a text.</summary>
		public ValueListItem(object dataValue, string displayText)
		{
			this.DataValue = dataValue;
			this.displayText = displayText;
		}

		/// <summary>Gets or sets the data value.</summary>
		public object DataValue { get; set; }

		/// <summary>Gets or sets the text shown; when unset, the data value's text.</summary>
		public string DisplayText
		{
			get { return this.displayText ?? (this.DataValue == null ? string.Empty : this.DataValue.ToString()); }
			set { this.displayText = value; }
		}

		/// <summary>Gets or sets custom data.</summary>
		public object Tag { get; set; }

		/// <summary>Gets or sets the check state (for lists that show check boxes).</summary>
		public CheckState CheckState
		{
			get { return this.checkState; }
			set
			{
				this.checkState = value;
				if (this.ValueList != null && this.ValueList.ItemCheckStateChanged != null)
					this.ValueList.ItemCheckStateChanged();
			}
		}
		private CheckState checkState;

		/// <summary>Gets or sets the appearance.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) this.appearance = new Infragistics.Win.Appearance(); return this.appearance; }
			set { this.appearance = value; }
		}

		/// <summary>Gets whether an appearance has been created.</summary>
		public bool HasAppearance { get { return this.appearance != null; } }

		/// <summary>Gets the value list holding the item.</summary>
		public ValueList ValueList { get; internal set; }

		/// <summary>Gets the index of the item in its list; -1 when in none.</summary>
		public int Index { get { return this.ValueList == null ? -1 : this.ValueList.ValueListItems.IndexOf(this); } }

		/// <summary>Returns the display text.</summary>
		public override string ToString() { return this.DisplayText; }
	}
}
