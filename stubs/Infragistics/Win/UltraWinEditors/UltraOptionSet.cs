// Stand-in for the missing rest of the control library: a set of option (radio) buttons, one per value list item.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A panel of radio buttons, one for each item of <see cref="Items"/>; <see cref="CheckedIndex"/> is
	/// the checked one.
	/// </summary>
	public class UltraOptionSet : Panel, ISupportInitialize
	{
		private readonly Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList();
		private int checkedIndex = -1;
		private AppearanceBase appearance;
		private UIElementBorderStyle borderStyle;
		private bool syncing;

		/// <summary>Raised when the checked item changes.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Gets the value list holding the items.</summary>
		public Infragistics.Win.ValueList ValueList
		{
			get { return this.valueList; }
		}

		/// <summary>Gets the items.</summary>
		public Infragistics.Win.ValueListItemsCollection Items
		{
			get { return this.valueList.ValueListItems; }
		}

		/// <summary>Gets or sets the index of the checked item; -1 for none.</summary>
		public int CheckedIndex
		{
			get { return this.checkedIndex < this.Items.Count ? this.checkedIndex : -1; }
			set
			{
				// Designers set the index before adding the items, so an index past the items is kept.
				if (value < -1)
					value = -1;
				if (value == this.checkedIndex)
					return;
				this.checkedIndex = value;
				this.SyncButtons();
				if (this.ValueChanged != null)
					this.ValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>Gets or sets the checked item.</summary>
		public Infragistics.Win.ValueListItem CheckedItem
		{
			get { int i = this.CheckedIndex; return i >= 0 ? this.Items[i] : null; }
			set
			{
				for (int i = 0; i < this.Items.Count; i++)
					if (this.Items[i] == value) { this.CheckedIndex = i; return; }
				this.CheckedIndex = -1;
			}
		}

		/// <summary>Gets or sets the data value of the checked item.</summary>
		public object Value
		{
			get { Infragistics.Win.ValueListItem item = this.CheckedItem; return item != null ? item.DataValue : null; }
			set
			{
				for (int i = 0; i < this.Items.Count; i++)
					if (object.Equals(this.Items[i].DataValue, value)) { this.CheckedIndex = i; return; }
				this.CheckedIndex = -1;
			}
		}

		/// <summary>Gets or sets the appearance; its colours are applied to the panel.</summary>
		public AppearanceBase Appearance
		{
			get { if (this.appearance == null) Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, new Infragistics.Win.Appearance()); return this.appearance; }
			set { Infragistics.Win.Misc.ControlAppearance.Bind(this, ref this.appearance, value); }
		}

		/// <summary>Gets or sets the back colour kept by the designer.</summary>
		public Color BackColorInternal
		{
			get { return this.BackColor; }
			set { this.BackColor = value; }
		}

		/// <summary>Gets or sets the border style.</summary>
		public new UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		/// <summary>Gets or sets the horizontal space between items.</summary>
		public int ItemSpacingHorizontal { get; set; }

		/// <summary>Gets or sets the vertical space between items.</summary>
		public int ItemSpacingVertical { get; set; }

		/// <summary>Gets or sets whether an ampersand in an item's text marks a mnemonic.</summary>
		public bool UseMnemonics { get; set; }

		/// <summary>Gets or sets how the text is rendered.</summary>
		public TextRenderingMode TextRenderingMode { get; set; }

		/// <summary>Brings the radio buttons in line with the items (count, texts and check).</summary>
		private void SyncButtons()
		{
			if (this.syncing)
				return;
			this.syncing = true;
			try
			{
				Infragistics.Win.ValueListItemsCollection items = this.Items;
				if (this.Controls.Count != items.Count)
				{
					this.Controls.Clear();
					int y = 2;
					for (int i = 0; i < items.Count; i++)
					{
						RadioButton radio = new RadioButton();
						radio.AutoSize = true;
						radio.Location = new Point(2, y);
						radio.Tag = i;
						radio.BackColor = Color.Transparent;
						radio.CheckedChanged += this.OnRadioCheckedChanged;
						this.Controls.Add(radio);
						y += Math.Max(radio.PreferredSize.Height, radio.Font.Height + 8) + this.ItemSpacingVertical;
					}
				}
				for (int i = 0; i < items.Count; i++)
				{
					RadioButton radio = (RadioButton)this.Controls[i];
					radio.UseMnemonic = this.UseMnemonics;
					radio.Text = items[i].DisplayText;
					radio.Checked = i == this.checkedIndex;
				}
			}
			finally
			{
				this.syncing = false;
			}
		}

		private void OnRadioCheckedChanged(object sender, EventArgs e)
		{
			RadioButton radio = (RadioButton)sender;
			if (!this.syncing && radio.Checked)
				this.CheckedIndex = (int)radio.Tag;
		}

		/// <summary>Creates the radio buttons when the panel is shown.</summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			this.SyncButtons();
			base.OnVisibleChanged(e);
		}

		/// <summary>Updates the radio buttons' texts before painting.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			this.SyncButtons();
			base.OnPaint(e);
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization: creates the radio buttons.</summary>
		public void EndInit() { this.SyncButtons(); }
	}
}
