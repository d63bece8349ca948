// Stand-in for the missing rest of the control library: a tool that picks a value from a list.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A tool that picks one item of its value list; ToolValueChanged is raised on a change.</summary>
	public class ComboBoxTool : ToolBase
	{
		private ValueList valueList;
		private object value;
		private bool updating;

		/// <summary>Creates a combo box tool with a key.</summary>
		public ComboBoxTool(string key) : base(key) { }

		/// <summary>The items to pick from.</summary>
		public ValueList ValueList
		{
			get
			{
				ComboBoxTool root = this.RootTool as ComboBoxTool;
				if (root != null && root != this)
					return root.ValueList;
				if (this.valueList == null)
					this.valueList = new ValueList();
				return this.valueList;
			}
			set { this.valueList = value; }
		}

		/// <summary>Whether the text may be typed or only picked.</summary>
		public DropDownStyle DropDownStyle { get; set; }

		/// <summary>The picked item, or null.</summary>
		public ValueListItem SelectedItem
		{
			get
			{
				object v = this.Value;
				foreach (ValueListItem item in this.ValueList.ValueListItems)
					if (object.Equals(item.DataValue, v))
						return item;
				return null;
			}
			set { this.Value = value == null ? null : value.DataValue; }
		}

		/// <summary>The index of the picked item, or -1.</summary>
		public int SelectedIndex
		{
			get
			{
				ValueListItem item = this.SelectedItem;
				return item == null ? -1 : this.ValueList.ValueListItems.IndexOf(item);
			}
			set { this.SelectedItem = value < 0 ? null : this.ValueList.ValueListItems[value]; }
		}

		/// <summary>The value of the picked item.</summary>
		public object Value
		{
			get { ComboBoxTool root = this.RootTool as ComboBoxTool; return root != null && root != this ? root.Value : this.value; }
			set
			{
				ComboBoxTool root = this.RootTool as ComboBoxTool;
				if (root != null && root != this)
				{
					root.Value = value;
					return;
				}
				if (object.Equals(this.value, value))
					return;
				this.value = value;
				this.RefreshItems();
				UltraToolbarsManager manager = this.ToolbarsManager;
				if (manager != null)
					manager.OnToolValueChanged(new ToolEventArgs(this));
			}
		}

		/// <summary>The text of the picked item.</summary>
		public string Text
		{
			get
			{
				ValueListItem item = this.SelectedItem;
				return item != null ? item.DisplayText : (this.Value == null ? string.Empty : this.Value.ToString());
			}
			set
			{
				foreach (ValueListItem item in this.ValueList.ValueListItems)
					if (item.DisplayText == value)
					{
						this.Value = item.DataValue;
						return;
					}
				this.Value = value;
			}
		}

		internal override void OnClick()
		{
		}

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			ToolStripComboBox box = new ToolStripComboBox();
			box.DropDownStyle = this.DropDownStyle == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			box.DropDown += delegate { this.UpdateItem(box); };
			box.SelectedIndexChanged += delegate
			{
				if (!this.updating && box.SelectedIndex >= 0 && box.SelectedIndex < this.ValueList.ValueListItems.Count)
					this.Value = this.ValueList.ValueListItems[box.SelectedIndex].DataValue;
			};
			return box;
		}

		internal override void UpdateItem(ToolStripItem item)
		{
			ToolStripComboBox box = item as ToolStripComboBox;
			item.Enabled = this.SharedProps.Enabled;
			item.Visible = this.SharedProps.Visible;
			item.ToolTipText = this.SharedProps.ToolTipText;
			if (box == null)
				return;
			if (this.SharedProps.Width > 0)
				box.Width = this.SharedProps.Width;
			this.updating = true;
			try
			{
				box.Items.Clear();
				foreach (ValueListItem v in this.ValueList.ValueListItems)
					box.Items.Add(v.DisplayText);
				box.SelectedIndex = this.SelectedIndex;
			}
			finally
			{
				this.updating = false;
			}
		}
	}
}
