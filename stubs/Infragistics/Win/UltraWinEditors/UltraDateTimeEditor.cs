// Stand-in for the missing rest of the control library: a date editor, a WinForms DateTimePicker.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A date (and time) picker; <see cref="Value"/> is the date, or null when it is
	/// <see cref="Nullable"/> and cleared.
	/// </summary>
	public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
	{
		private string formatString;

		/// <summary>Creates an editor showing the short date.</summary>
		public UltraDateTimeEditor()
		{
			this.Format = DateTimePickerFormat.Short;
		}

		/// <summary>Gets or sets the value: a <see cref="System.DateTime"/>, or null when cleared.</summary>
		public new object Value
		{
			get { return this.Nullable && !this.Checked && this.ShowCheckBox ? null : (object)base.Value; }
			set
			{
				if (value == null || value is DBNull)
				{
					if (this.Nullable && this.ShowCheckBox)
						this.Checked = false;
					return;
				}
				base.Value = this.Clamp(Convert.ToDateTime(value));
				if (this.ShowCheckBox)
					this.Checked = true;
			}
		}

		/// <summary>Gets or sets the date.</summary>
		public System.DateTime DateTime
		{
			get { return base.Value; }
			set { base.Value = this.Clamp(value); }
		}

		/// <summary>Keeps a date within the dates the picker can show.</summary>
		private System.DateTime Clamp(System.DateTime value)
		{
			if (value < this.MinDate)
				return this.MinDate;
			if (value > this.MaxDate)
				return this.MaxDate;
			return value;
		}

		/// <summary>Gets or sets whether the value may be cleared.</summary>
		public bool Nullable { get; set; }

		/// <summary>Gets or sets the format; an empty one shows the short date.</summary>
		public string FormatString
		{
			get { return this.formatString; }
			set
			{
				this.formatString = value;
				if (string.IsNullOrEmpty(value))
					this.Format = DateTimePickerFormat.Short;
				else
				{
					this.Format = DateTimePickerFormat.Custom;
					this.CustomFormat = value;
				}
			}
		}

		/// <summary>Gets or sets the input mask.</summary>
		public string MaskInput { get; set; }

		/// <summary>Gets or sets the least number of items the drop-down shows (kept as set).</summary>
		public int MinDropDownItemsDisplayed { get; set; }

		/// <summary>Gets or sets the prompt character.</summary>
		public char PromptChar { get; set; }

		/// <summary>Gets or sets how a partly typed date is completed.</summary>
		public Infragistics.Win.UltraWinMaskedEdit.AutoFillDate AutoFillDate { get; set; }

		/// <summary>Gets or sets when the drop-down button is shown.</summary>
		public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

		/// <summary>Gets or sets when the spin buttons are shown; shown ones replace the drop-down.</summary>
		public ButtonDisplayStyle SpinButtonDisplayStyle
		{
			get { return this.spinButtonDisplayStyle; }
			set { this.spinButtonDisplayStyle = value; this.ShowUpDown = value == ButtonDisplayStyle.Always; }
		}
		private ButtonDisplayStyle spinButtonDisplayStyle;

		/// <summary>Gets or sets how the text is rendered.</summary>
		public TextRenderingMode TextRenderingMode { get; set; }

		/// <summary>Raised when the value changes.</summary>
		public new event EventHandler ValueChanged
		{
			add { base.ValueChanged += value; }
			remove { base.ValueChanged -= value; }
		}

		/// <summary>Selects the date text (gives the editor the focus).</summary>
		public void SelectAll()
		{
			this.Focus();
		}

		/// <summary>Starts initialization.</summary>
		public void BeginInit() { }

		/// <summary>Ends initialization.</summary>
		public void EndInit() { }
	}
}
